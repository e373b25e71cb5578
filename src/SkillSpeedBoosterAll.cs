/*
 * Skill that spreads the single-unit speed booster across the team. After one frame it attaches a
 * SPEED_BOOSTER instance skill at the same level to every living, non-copy friendly Unit. It then
 * posts a guide message using the fire delay percentage from the single-unit table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillSpeedBoosterAll : SkillBase 
{
	GoogleFu.MFSkillSpeedBoosterAllRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillSpeedBoosterAll))
			return false;

		Row = (db as MFSkillSpeedBoosterAll).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		yield return 0;

		// ToList takes a snapshot, so attaching skills can't disturb the iteration.
		var units = UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsCopy && !e.IsDead).ToList();
		foreach (var unit in units)
		{
			var u = unit as Unit;
			if (u == null)
				continue;

			u.AttachInstanceSkillComponent(MFDefine.SKILLS.SPEED_BOOSTER.ToString(), Row._level);
		}

		// The percentage comes from the single-unit table at the same level; if that level has no
		// row, no message is posted.
		MFSkillSpeedBoosterRow row = MFSkillSpeedBooster.Instance.Rows.Find(e => e._level == Row._level);
		if (row != null)
		{
			var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
			if (ui != null)
			{
				// The "N0" format prints the percentage with no decimals.
				ui.AddGuideMessage(MFUtil.Translation("GUIDE_SPEED_BOOSTER_ALL", new string[] { row._level.ToString(), row._firedelaypercent.ToString("N0") }), 3, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
			}
		}


	}

}

/*
 * Team-wide invincibility. One frame after starting, it revives each dead non-copy friendly Unit
 * and attaches an UNBEATABLE instance skill at the same level to each. It then refills all
 * friends' HP and posts a guide message showing the duration from the single-unit table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillUnBeatableAll : SkillBase 
{
	GoogleFu.MFSkillUnBeatableAllRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		// The default skill text is turned off; the guide message posted in OnExecute takes its
		// place.
		IsShowSkillText = false;

		if (!(db is MFSkillUnBeatableAll))
			return false;

		Row = (db as MFSkillUnBeatableAll).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		yield return 0;

		// Unlike the team speed booster, dead units are kept in this list so they can be revived
		// below.
		var units = UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsCopy).ToList();
		foreach (var unit in units)
		{
			var u = unit as Unit;
			if (u == null)
				continue;

			// Units are revived before the skill is attached, so each one enters the invincible
			// state alive.
			if (unit.IsDead)
				unit.Revive();

			u.AttachInstanceSkillComponent(MFDefine.SKILLS.UNBEATABLE.ToString(), Row._level);
		}

		UnitManager.instance.FullHPToAllFriends();

		// If the single-unit table has no row at this level, the message is skipped, but the team
		// effects above have already been applied.
		MFSkillUnBeatableRow row = MFSkillUnBeatable.Instance.Rows.Find(e => e._level == Row._level);
		if(row != null)
		{
			var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
			if(ui != null)
			{
				ui.AddGuideMessage(MFUtil.Translation("GUIDE_INVINCIBLE", new string[] { row._level.ToString(), row._duration.ToString("N0") }), 3, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
			}
		}
	}

}

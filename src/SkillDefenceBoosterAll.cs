/*
 * Team-wide skill that attaches the single-unit defence booster at this skill's level to every
 * living, non-copy friendly Unit, then announces the reduction taken from the single booster's
 * table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillDefenceBoosterAll : SkillBase {

	MFSkillDefenceBoosterAllRow Row;

	public SkillDefenceBoosterAll()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		if (!(db is MFSkillDefenceBoosterAll)) return false;
		Row = (db as MFSkillDefenceBoosterAll).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
		// The work starts one frame after execution begins.
		yield return 0;
		var units = UnitManager.instance.UnitList.Where(e=>e.Team == MFDefine.TEAM.FRIEND && e.IsCopy == false && !e.IsDead).ToList();
		foreach(var unit in units)
		{
			var u = unit as Unit;
			if(u == null) continue;
			u.AttachInstanceSkillComponent(MFDefine.SKILLS.DEFENCE_BOOSTER.ToString(), Row._level);
		}

		// If the single defence booster table has no row at this level, the buffs are still
		// attached but no guide message appears; otherwise the message shows that row's
		// _defencepercent, for example 25.
		var row = MFSkillDefenceBooster.Instance.Rows.Find(e=>e._level == Row._level);
		if(row != null)
		{
			UIContentMain ui = UiForm.GetUI (MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
			if(ui != null){
				ui.AddGuideMessage( MFUtil.Translation("GUIDE_DEFENCE_BOOSTER_ALL", (row._level).ToString() , row._defencepercent.ToString("N0")), 3f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW );
			}
		}
	}

}

/*
 * Skill that heals every living, non-copy friendly Unit by a percentage of its own max HP, then
 * shows a guide message with the level and the percent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillGlobalHeal : SkillBase {

	MFSkillGlobalHealRow Row;

	public SkillGlobalHeal()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		if (!(db is MFSkillGlobalHeal)) return false;
		Row = (db as MFSkillGlobalHeal).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
		yield return 0;
		// Dead units pass this filter and are skipped inside the loop.
		var units = UnitManager.instance.UnitList.Where(e=>e.Team == MFDefine.TEAM.FRIEND && e.IsCopy == false).ToList();
		foreach(var unit in units)
		{
			var u = unit as Unit;
			if(u == null) continue;


			if(unit.IsDead)
				continue;
			
			// Example: a unit with MaxHP 1500 and _healvalue 20 gets 1500 * 20 * 0.01 = 300 HP,
			// shown 1.5 units above it and credited to the owner.
			unit.Healed(unit.MaxHP * Row._healvalue * 0.01f , unit.transform.position + Vector3.up * 1.5f, Owner);
		}

		UIContentMain ui = UiForm.GetUI (MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
		if(ui != null){
			ui.AddGuideMessage( MFUtil.Translation("GUIDE_GLOBAL_HEAL", (Row._level).ToString() , (Row._healvalue)+"%"), 2.5f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW );
		}
	}


}

/*
 * Timed buff that lowers the owner's AddDamagePercent by the row's defence percent for the row's
 * duration and flags the unit with a status while it lasts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillDefenceBooster : SkillBase {

	MFSkillDefenceBoosterRow Row;

	public SkillDefenceBooster()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		IsShowSkillText = false;
		if (!(db is MFSkillDefenceBooster)) return false;
		Row = (db as MFSkillDefenceBooster).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {

		Owner.AddUnitStatus(UnitBase.STATUS.DEFENCE_BOOSTER);
		Owner.AddDamagePercent -= Row._defencepercent;
		ShowSkillText(MFUtil.Translation(Row._name, Row._defencepercent.ToString()));
		yield return new WaitForSeconds(Row._duration);

		// Adding back the same Row value undoes the earlier subtraction; with _defencepercent 30
		// and _duration 6, AddDamagePercent stays 30 lower for 6 seconds.
		Owner.AddDamagePercent += Row._defencepercent;
		Owner.RemoveUnitState(UnitBase.STATUS.DEFENCE_BOOSTER);
			

	}

}

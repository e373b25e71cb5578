/*
 * Timed buff that raises the owner's critical chance by the row's probability for the row's
 * duration and flags the unit with a status while it lasts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillCriticalBooster : SkillBase {

	MFSkillCriticalBoosterRow Row;

	public SkillCriticalBooster()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		IsShowSkillText = false;
		if (!(db is MFSkillCriticalBooster)) return false;
		Row = (db as MFSkillCriticalBooster).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
		Owner.AddUnitStatus(UnitBase.STATUS.CRITICAL_BOOSTER);
		Owner.AddCriticalPercent += Row._addprobability;
		ShowSkillText(MFUtil.Translation(Row._name, Row._addprobability.ToString()));
		yield return new WaitForSeconds(Row._duration);

		// Subtracting the same Row value restores the chance exactly, so the add and the remove
		// must stay paired; with _addprobability 10 and _duration 5, the chance is 10 points
		// higher for 5 seconds.
		Owner.AddCriticalPercent -= Row._addprobability;
		Owner.RemoveUnitState(UnitBase.STATUS.CRITICAL_BOOSTER);
			

	}

}

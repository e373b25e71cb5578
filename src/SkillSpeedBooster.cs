/*
 * Skill that briefly cuts the owner's fire delay. It marks SPEED_BOOSTER, subtracts
 * _firedelaypercent from AddFireDelayPercent, waits _duration seconds, then adds the same amount
 * back and clears the status.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillSpeedBooster : SkillBase 
{
	GoogleFu.MFSkillSpeedBoosterRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		// This is set before the type check, so the default skill text stays off even if
		// initialization fails; a text with the percentage is shown in OnExecute instead.
		IsShowSkillText = false;

		if(!(db is MFSkillSpeedBooster))
			return false;

		Row = (db as MFSkillSpeedBooster).Rows.Find(e => e._level == skill_level);
		if(Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		Owner.AddUnitStatus(UnitBase.STATUS.SPEED_BOOSTER);
		Owner.AddFireDelayPercent -= Row._firedelaypercent;
		
		ShowSkillText(MFUtil.Translation(Row._name, new string[] { Row._firedelaypercent.ToString() }));

		yield return new WaitForSeconds(Row._duration);

		// Each run adds back exactly what it took, so overlapping runs unwind to the starting
		// value.
		Owner.AddFireDelayPercent += Row._firedelaypercent;

		Owner.RemoveUnitState(UnitBase.STATUS.SPEED_BOOSTER);

	}

}

/*
 * Skill that gives the owner the UNBEATABLE status for Row._duration seconds and then removes it.
 * Initialization only picks the row matching the skill level and fails when none matches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillUnBeatable : SkillBase 
{
	GoogleFu.MFSkillUnBeatableRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillUnBeatable))
			return false;

		Row = (db as MFSkillUnBeatable).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		Owner.AddUnitStatus(UnitBase.STATUS.UNBEATABLE);

		yield return new WaitForSeconds(Row._duration);

		Owner.RemoveUnitState(UnitBase.STATUS.UNBEATABLE);

	}

}

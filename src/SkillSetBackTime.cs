/*
 * Skill that, when run, passes the level's _timevalue to StageManager.SetBackTime and then yields
 * once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillSetBackTime : SkillBase 
{
	GoogleFu.MFSkillSetBackTimeRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillSetBackTime))
			return false;

		// The row is chosen by matching level; initialization fails when the table has no row for
		// that level.
		Row = (db as MFSkillSetBackTime).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		StageManager.instance.SetBackTime(Row._timevalue);
		yield return 0;
	
	}

}

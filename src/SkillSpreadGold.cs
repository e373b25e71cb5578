/*
 * Skill that waits one frame, then has StageManager scatter Row._spreadcount coin rewards from one
 * unit above the owner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillSpreadGold : SkillBase 
{
	GoogleFu.MFSkillSpreadGoldRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillSpreadGold))
			return false;

		// The row is matched by level; initialization fails when no row matches.
		Row = (db as MFSkillSpreadGold).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		yield return 0;

		StageManager.instance.SpreadCoinReward(Row._spreadcount, transform.position + Vector3.up);
	}

}

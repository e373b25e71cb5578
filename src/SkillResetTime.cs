/*
 * Clears IsPassive when initialized and, one frame after each execution, asks the stage manager to
 * reset its time.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillResetTime : SkillBase
{
	private MFSkillResetTimeRow Row;

	public override string _skillName
	{
		get
		{
			return Row._name;
		}
	}

	protected override float _skillDelay
	{
		get
		{
			return Row._delay;
		}
	}

	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		// IsPassive is cleared even if the row lookup below fails.
		IsPassive = false;
		if (!(db is MFSkillResetTime))
		{
			return false;
		}
		Row = (db as MFSkillResetTime).Rows.Find((MFSkillResetTimeRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		yield return 0;
		// The reset runs on the frame after execution starts, not immediately.
		StageManager.instance.ResetTime();
	}
}

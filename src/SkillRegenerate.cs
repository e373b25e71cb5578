/*
 * Waits one second after execution starts, then gives the owner regeneration worth a percentage of
 * its maximum HP.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillRegenerate : SkillBase
{
	private MFSkillRegenerateRow Row;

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
		if (!(db is MFSkillRegenerate))
		{
			return false;
		}
		Row = (db as MFSkillRegenerate).Rows.Find((MFSkillRegenerateRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		yield return new WaitForSeconds(1f);
		// _totalheal is a percent: MaxHP 800 with 25 gives 200, passed with _duration and
		// _tickcount. MaxHP is read after the one-second wait.
		Owner.SetRegenerate(Row._duration, Owner.MaxHP * Row._totalheal * 0.01f, Row._tickcount);
		yield return 0;
	}
}

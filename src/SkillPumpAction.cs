/*
 * Makes the owner fire its own weapon a set number of times with a set gap, both read from the
 * level row.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillPumpAction : SkillBase
{
	private MFSkillPumpActionRow Row;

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
		if (!(db is MFSkillPumpAction))
		{
			return false;
		}
		Row = (db as MFSkillPumpAction).Rows.Find((MFSkillPumpActionRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		// No emitter is created here; the owner's own FireNow gets _firecount shots spaced by
		// _delayatonce, for example 5 shots 0.1 apart.
		Owner.FireNow(Row._firecount, Row._delayatonce);
		yield return 0;
	}
}

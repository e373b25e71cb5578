/*
 * Applies poison to the owner itself, with damage scaled from its own maximum HP, and colours the
 * skill text green.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillPoison : SkillBase
{
	private MFSkillPoisonRow Row;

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
		SkillTextColor = Color.green;
		if (!(db is MFSkillPoison))
		{
			return false;
		}
		Row = (db as MFSkillPoison).Rows.Find((MFSkillPoisonRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		// _totaldamage is a percent of MaxHP: 1000 HP with 20 gives 200, passed to SetPoison along
		// with _duration and _tickcount.
		Owner.SetPoison(Row._duration, Owner.MaxHP * Row._totaldamage * 0.01f, Row._tickcount);
		yield return 0;
	}
}

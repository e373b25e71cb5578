/*
 * Heals the owner by a percentage of its own maximum HP, taken from the level row, and hides the
 * skill text.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillHeal : SkillBase
{
	private MFSkillHealRow Row;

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
		IsShowSkillText = false;
		if (!(db is MFSkillHeal))
		{
			return false;
		}
		Row = (db as MFSkillHeal).Rows.Find((MFSkillHealRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		// _healvalue is a percent: MaxHP 2000 with _healvalue 15 heals 2000 * 15 * 0.01 = 300,
		// shown one unit above the owner.
		Owner.Healed(Owner.MaxHP * Row._healvalue * 0.01f, Owner.transform.position + Vector3.up, Owner);
		yield return 0;
	}
}

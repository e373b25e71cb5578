/*
 * The skill is flagged to ignore the owner's dead state. For any non-enemy owner, it spawns an
 * effect at the owner's position and revives it; enemy owners get nothing.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillRebirth : SkillBase
{
	private MFSkillRebirthRow Row;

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
		// The flag is set whether or not the row lookup below succeeds.
		IsIgnoreDead = true;
		if (!(db is MFSkillRebirth))
		{
			return false;
		}
		Row = (db as MFSkillRebirth).Rows.Find((MFSkillRebirthRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		if (Owner.Team != MFDefine.TEAM.ENEMY)
		{
			ResourceLoader.QuickInstantiate("Effect/Old/fx_mix").transform.position = Owner.transform.position;
			Owner.Revive();
		}
		yield return 0;
	}
}

/*
 * Hides the skill text. Each execution attaches instance copies of three other skills to the
 * owner: speed and critical boosters at the row's assist level, and the unbeatable skill fixed at
 * level 1.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillPerfectCure : SkillBase
{
	private MFSkillPerfectCureRow Row;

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
		if (!(db is MFSkillPerfectCure))
		{
			return false;
		}
		Row = (db as MFSkillPerfectCure).Rows.Find((MFSkillPerfectCureRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		// The boosters scale with _assistskilllevel rather than with this skill's own level.
		Owner.AttachInstanceSkillComponent(MFDefine.SKILLS.SPEED_BOOSTER.ToString(), Row._assistskilllevel, true);
		Owner.AttachInstanceSkillComponent(MFDefine.SKILLS.CRITICAL_BOOSTER.ToString(), Row._assistskilllevel, true);
		Owner.AttachInstanceSkillComponent(MFDefine.SKILLS.UNBEATABLE.ToString(), 1, true);
		yield return 0;
	}
}

/*
 * Waits for at least one living, non-copy teammate other than the owner. It then passes
 * Row._maxbuffcount as the shot count to the random-buff emitter, along with that list and a pool
 * of booster, heal and regenerate skills at Row._bufflevel. The emitter is built in OnInitialized
 * and fired by hand in OnExecute.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SkillRandomBuff : SkillBase
{
	private MFSkillRandomBuffRow Row;

	private MFProjectileRow RandomBuffProjectileRow;

	private GroupHealEmitter BuffEmitter;

	/// <summary>
	/// This pool is handed to FireGroupBuff on every execution.
	/// </summary>
	private MFDefine.SKILLS[] UsableSkill = new MFDefine.SKILLS[5]
	{
		MFDefine.SKILLS.SPEED_BOOSTER,
		MFDefine.SKILLS.DEFENCE_BOOSTER,
		MFDefine.SKILLS.CRITICAL_BOOSTER,
		MFDefine.SKILLS.HEAL,
		MFDefine.SKILLS.REGENERATE
	};

	private MFDefine.SKILLS[] WithPoisonSkill = new MFDefine.SKILLS[6]
	{
		MFDefine.SKILLS.SPEED_BOOSTER,
		MFDefine.SKILLS.DEFENCE_BOOSTER,
		MFDefine.SKILLS.CRITICAL_BOOSTER,
		MFDefine.SKILLS.POISON,
		MFDefine.SKILLS.HEAL,
		MFDefine.SKILLS.REGENERATE
	};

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
		RandomBuffProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.RANDOM_BUFF);
		BuffEmitter = (Owner.CreateEmitterComponent(RandomBuffProjectileRow) as GroupHealEmitter);
		BuffEmitter.IsEnableUpdate = false;
		if (!(db is MFSkillRandomBuff))
		{
			return false;
		}
		Row = (db as MFSkillRandomBuff).Rows.Find((MFSkillRandomBuffRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		List<UnitBase> friends = null;
		while (friends == null || friends.Count == 0)
		{
			// Polls every 0.25 s, so if the owner is the only unit on its team, execution never
			// reaches the buff.
			friends = UnitManager.instance.UnitList.Where((UnitBase e) => e != null && e.Team == Owner.Team && !e.IsDead && e != Owner && !e.IsCopy).ToList();
			if (friends.Count > 0)
			{
				break;
			}
			yield return new WaitForSeconds(0.25f);
		}
		ShowSkillText();
		// The buff level comes from _bufflevel rather than the row's _level, so the buff strength
		// is set separately from this skill's level.
		BuffEmitter.FireGroupBuff(Row._maxbuffcount, RandomBuffProjectileRow._firedelayatonce, UsableSkill, Row._bufflevel, friends);
		yield return 0;
	}
}

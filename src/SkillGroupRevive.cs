/*
 * Once its level row is found, this skill revives one ally. It waits until some ally exists that
 * is on the owner's team, alive, not a copy and not already in the REVIVE state. It keeps only the
 * first such ally and fires one revive group buff at it through a heal-projectile emitter.
 * OnInitialized has to run first, because OnExecute reads both Emitter and Row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SkillGroupRevive : SkillBase
{
	private MFSkillGroupReviveRow Row;

	private MFProjectileRow ProjectileRow;

	private GroupHealEmitter Emitter;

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
		ProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.HEAL);
		Emitter = Owner.CreateEmitterComponent(ProjectileRow) as GroupHealEmitter;
		// Per-frame updating is turned off, so in this class the emitter acts only through the
		// explicit FireGroupBuff call in OnExecute.
		Emitter.IsEnableUpdate = false;
		if (!(db is MFSkillGroupRevive))
		{
			return false;
		}
		Row = (db as MFSkillGroupRevive).Rows.Find((MFSkillGroupReviveRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		List<UnitBase> friends = null;
		// Polls every 0.25 s until the filter finds someone; if no ally ever qualifies, the
		// coroutine keeps waiting and never fires.
		while (friends == null || friends.Count == 0)
		{
			friends = UnitManager.instance.UnitList.Where((UnitBase e) => e != null && e.Team == Owner.Team && !e.IsDead && !e.IsUnitState(UnitBase.STATUS.REVIVE) && !e.IsCopy).ToList();
			if (friends.Count > 0)
			{
				break;
			}
			yield return new WaitForSeconds(0.25f);
		}
		if (friends.Count > 1)
		{
			// Only the first listed ally is kept: 4 matches become 1 through RemoveRange(1, 3).
			friends.RemoveRange(1, friends.Count - 1);
		}
		ShowSkillText();
		Emitter.FireGroupBuff(1, ProjectileRow._firedelayatonce, MFDefine.SKILLS.REVIVE, Row._level, friends);
	}
}

/*
 * Fires the knight attack projectile volley once per execution, with the damage per projectile
 * fixed at initialization.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillKnightAttack : SkillBase
{
	private MFSkillKnightAttackRow Row;

	private MFProjectileRow ProjectileRow;

	private EmitterBase Emitter;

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
		if (!(db is MFSkillKnightAttack))
		{
			return false;
		}
		Row = (db as MFSkillKnightAttack).Rows.Find((MFSkillKnightAttackRow e) => e._level == skill_level);
		// The emitter is created only after a matching row exists, so an unknown level creates
		// none.
		if (Row == null)
		{
			return false;
		}
		ProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.KNIGHT_ATTACK);
		Emitter = Owner.CreateEmitterComponent(ProjectileRow);
		Emitter.IsEnableUpdate = false;
		// The total Row._damage * Total_Dps is split across the volley: 2 * 150 / 3 = 100 per
		// projectile.
		Emitter.FixedDamageAtOnce = Row._damage * Owner.Total_Dps / ProjectileRow._firecountatonce;
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		Emitter.FireNow();
		yield return 0;
	}
}

/*
 * Fires the meteor projectile once per execution, using damage fixed when the skill is
 * initialized.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillMeteo : SkillBase
{
	private MFSkillMeteoRow Row;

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
		if (!(db is MFSkillMeteo))
		{
			return false;
		}
		Row = (db as MFSkillMeteo).Rows.Find((MFSkillMeteoRow e) => e._level == skill_level);
		if (Row == null)
		{
			return false;
		}
		// Emitter setup comes after the row check, so a missing level creates no emitter.
		ProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.SKILL_METEO);
		Emitter = Owner.CreateEmitterComponent(ProjectileRow);
		Emitter.IsEnableUpdate = false;
		// Total_Dps * _damage is split across the shots fired at once: 120 * 4 / 8 = 60 per shot.
		Emitter.FixedDamageAtOnce = Owner.Total_Dps * Row._damage / ProjectileRow._firecountatonce;
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		Emitter.FireNow(1);
		yield return 0;
	}
}

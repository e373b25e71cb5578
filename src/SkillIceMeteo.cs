/*
 * Fires the ice meteor projectile once per execution, using a per-shot damage fixed when the skill
 * is initialized.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillIceMeteo : SkillBase
{
	private MFSkillIceMeteoRow Row;

	private MFProjectileRow MeteoProjectileRow;

	private EmitterBase MeteoEmitter;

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
		if (!(db is MFSkillIceMeteo))
		{
			return false;
		}
		Row = (db as MFSkillIceMeteo).Rows.Find((MFSkillIceMeteoRow e) => e._level == skill_level);
		if (Row == null)
		{
			return false;
		}
		MeteoProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.SKILL_ICE_METEO);
		MeteoEmitter = Owner.CreateEmitterComponent(MeteoProjectileRow);
		MeteoEmitter.IsEnableUpdate = false;
		// Total damage Total_Dps * _damage is split evenly over the shots fired at once: 200 * 5 /
		// 10 = 100 each. It is computed only here, so later changes to Total_Dps do not affect it.
		MeteoEmitter.FixedDamageAtOnce = Owner.Total_Dps * Row._damage / MeteoProjectileRow._firecountatonce;
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		MeteoEmitter.FireNow(1);
		yield return 0;
	}
}

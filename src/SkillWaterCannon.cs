/*
 * Skill that fires the WATER_CANNON projectile on demand. Initialization builds a non-updating
 * emitter on the owner and fixes the per-shot damage from the row and the owner's Total_Dps at
 * that moment, so later Dps changes don't reach it. OnExecute plays the sound and fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillWaterCannon : SkillBase 
{
	GoogleFu.MFSkillWaterCannonRow Row;
	GoogleFu.MFProjectileRow WaterCannonProjectileRow;
	EmitterBase WaterCannonEmitter;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillWaterCannon))
			return false;

		Row = (db as MFSkillWaterCannon).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		// The projectile row and emitter are set up only after a matching skill row is found.
		WaterCannonProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.WATER_CANNON);

		WaterCannonEmitter = Owner.CreateEmitterComponent(WaterCannonProjectileRow); 
		WaterCannonEmitter.IsEnableUpdate = false;
		// Spreads Row._damage × Total_Dps across the shots of one volley, e.g. 2 × 100 over 4
		// shots gives 50 each.
		WaterCannonEmitter.FixedDamageAtOnce = ((Row._damage * Owner.Total_Dps) / WaterCannonProjectileRow._firecountatonce);

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		SoundManager.PlayWaterCannonSnd();

		WaterCannonEmitter.FireNow(1, 0f);

		yield return 0;
	
	}

}

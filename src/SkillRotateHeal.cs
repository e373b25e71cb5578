/*
 * Skill that fires the UNICORN_ROTATE_HEAL projectile on each use. Initialization builds an
 * emitter on the owner from that projectile row and turns off its own updating, so it fires only
 * when OnExecute calls FireNow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillRotateHeal : SkillBase 
{
	GoogleFu.MFSkillRotateHealRow Row;
	GoogleFu.MFProjectileRow ProjectileRow;
	EmitterBase Emitter;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillRotateHeal))
			return false;

		Row = (db as MFSkillRotateHeal).Rows.Find(e => e._level == skill_level);

		// The projectile data comes from the shared projectile table, not from the skill row.
		ProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.UNICORN_ROTATE_HEAL);

		Emitter = Owner.CreateEmitterComponent(ProjectileRow);
		Emitter.IsEnableUpdate = false;

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		Emitter.FireNow();

		yield return 0;
	
	}

}

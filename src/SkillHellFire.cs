/*
 * Runs a four-second fire effect attached to the owner's emitter socket. Before spawning it, the
 * code resets the static HellFireElement counters and sets a per-tick damage. Wing speed is raised
 * while the effect exists, then set back to 1 or 5 depending on whether the owner is grabbed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillHellFire : SkillBase
{
	private MFSkillHellFireRow Row;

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
		if (!(db is MFSkillHellFire))
		{
			return false;
		}
		Row = (db as MFSkillHellFire).Rows.Find((MFSkillHellFireRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		HellFireElement.Order = 0;
		HellFireElement.HitCount = 0;
		int tickCount = 20;
		// The total Row._damage * Total_Dps is split over 20 ticks, so 3 * 100 / 20 = 15 per tick;
		// these are static fields, shared by every caster.
		HellFireElement.TickDamage = Row._damage * Owner.Total_Dps / tickCount;
		// Levels below 3 use the small effect prefab; level 3 and above use the full one.
		GameObject fx = ResourceLoader.QuickInstantiate((Row._level < 3) ? "Effect/HellFire_Small" : "Effect/HellFire");
		HellFireManager he = fx.GetComponent<HellFireManager>();
		he.Initialize(Owner);
		fx.transform.position = Owner.EmitterSocket.position;
		fx.transform.parent = Owner.EmitterSocket;
		// Effects for non-friend owners are turned 180 degrees about Z.
		fx.transform.rotation = ((Owner.Team == MFDefine.TEAM.FRIEND) ? Quaternion.identity : Quaternion.Euler(Vector3.forward * 180f));
		Owner.SetWingSpeed(7.5f);
		yield return new WaitForSeconds(4f);
		UnityEngine.Object.Destroy(fx);
		Owner.SetWingSpeed((!Owner.IsGrab) ? 1 : 5);
	}
}

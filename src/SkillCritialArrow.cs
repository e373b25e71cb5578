/*
 * Skill that fires its projectile once per execution from an emitter built at initialization.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillCritialArrow : SkillBase {
	MFSkillCriticalArrowsRow Row;
	EmitterBase Emitter;
	public SkillCritialArrow()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		if (!(db is MFSkillCriticalArrows)) return false;
		Row = (db as MFSkillCriticalArrows).Rows.Find (e=>e._level == skill_level);
		if (Row == null) return false;

		// The emitter is created once here and its own update is switched off, so it shoots only
		// when OnExecute calls FireNow, not on its own timer.
		Emitter = Owner.CreateEmitterComponent(Row._projectileid);
		Emitter.IsEnableUpdate = false;

		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {	
		Emitter.FireNow();
		yield return 0;
	}

}

/*
 * Skill that heals its owner once by a percentage of max HP, with the heal placed just above the
 * unit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillDragonSoul : SkillBase {

	MFSkillDragonSoulRow Row;

	public SkillDragonSoul()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		if (!(db is MFSkillDragonSoul)) return false;
		Row = (db as MFSkillDragonSoul).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
		// Example: MaxHP 2000 and _restorepercent 15 give 2000 * 15 * 0.01 = 300 HP, and the owner
		// credits the heal to itself.
		var heal_value = Owner.MaxHP * Row._restorepercent * 0.01f;
		Owner.Healed (heal_value , Owner.transform.position+Vector3.up , Owner);

		yield return 0;
	}


}

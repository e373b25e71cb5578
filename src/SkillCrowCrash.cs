/*
 * Skill that fires one volley of its projectile, with damage taken from the owner's DPS times the
 * row's multiplier and split evenly over the shots fired at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillCrowCrash : SkillBase {

	MFSkillCrowCrashRow Row;

	public SkillCrowCrash()

	{		

	}



	public override string _skillName { get { return Row._name; } }

	protected override float _skillDelay { get { return Row._delay; } }



	//===========================================================

	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {	

		IsShowSkillText = false;

		if (!(db is MFSkillCrowCrash)) return false;



		Row = (db as MFSkillCrowCrash).Rows.Find (e=>e._level == skill_level);

		return Row != null;

	}

	



	//===========================================================

	protected override IEnumerator OnExecute() {	
        List<string> projectile = new List<string>();
        var row = MFProjectile.Instance.GetRow(Row._projectileid);
        projectile.Add(row._id);
        var emitters = Owner.CreateEmitterComponent(projectile);
        // Unlike SkillCrash, no global bonus is added here: Total_Dps 800 and _damage 3 give 2400,
        // and with _firecountatonce 4 each shot deals 600.
        var damage = Owner.Total_Dps * Row._damage;
        var per_damage = damage / row._firecountatonce;

        foreach (var l in emitters)
        {
            // Every emitter returned by the call is set the same way, so each shot carries
            // per_damage.
            l.IsOneShot = true;
            l.FixedDamageAtOnce = per_damage;
        }
        yield return 0;

	}



}

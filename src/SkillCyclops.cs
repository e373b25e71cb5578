/*
 * Skill that spawns a Cyclops effect on the owner's emitter socket for 4 seconds, with its hits
 * driven through HellFireElement's static counters and tick damage, and speeds up the owner's
 * wings while the effect lasts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

//=========================================
public class SkillCyclops : SkillBase
{
	MFSkillCyclopsRow Row;

	public SkillCyclops()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		if (!(db is MFSkillCyclops)) return false;
		Row = (db as MFSkillCyclops).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {	

		// These statics belong to the class rather than to one effect, so they are reset on each
		// cast; _damage 2 and Total_Dps 1000 give a TickDamage of 100.
		HellFireElement.Order = 0;
		HellFireElement.HitCount = 0;
		HellFireElement.TickDamage = (Row._damage * Owner.Total_Dps / 20d);

		var fx = ResourceLoader.QuickInstantiate( "Effect/Cyclops" );
		var he = fx.GetComponent<HellFireManager> ();

		he.Initialize(Owner);

		fx.transform.position = Owner.EmitterSocket.position;
		fx.transform.parent = Owner.EmitterSocket;
		// For an enemy owner the effect is turned 180 degrees about Z.
		fx.transform.rotation = Owner.Team == MFDefine.TEAM.FRIEND ? Quaternion.identity : Quaternion.Euler (Vector3.forward * 180);

		Owner.SetWingSpeed (7.5f);

		yield return new WaitForSeconds (4);

		GameObject.Destroy (fx);
		// Wing speed goes back to 5 if the owner is grabbed, otherwise to 1.
		Owner.SetWingSpeed (Owner.IsGrab ? 5 : 1f);
	}

}

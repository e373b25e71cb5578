/*
 * Skill that has its owner speak a list of translated lines, then fires one volley of its
 * projectile whose total damage comes from the owner's DPS, the row's multiplier and a global
 * crash bonus, split evenly across the shots. OnInitialized must find the row for the skill level
 * first, because the name, delay and OnExecute all read Row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillCrash : SkillBase {

	MFSkillCrashRow Row;

	public SkillCrash()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		IsShowSkillText = false;
		if (!(db is MFSkillCrash)) return false;
		Row = (db as MFSkillCrash).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {		
		// Lines are spaced 1 second apart, and the volley is built only after the last one.
		for (int i = 0; i < Row._message.Count; i++) {
			string message = MFUtil.Translation(Row._message[i]);
			TalkManager.instance.PlayTalk(Owner, message, 4f);
			yield return new WaitForSeconds(1f);
		}
		List<string> projectile = new List<string>();
		var row = MFProjectile.Instance.GetRow(Row._projectileid);
		projectile.Add(row._id);
		var emitters = Owner.CreateEmitterComponent(projectile);
		// Example: Total_Dps 1000 and _damage 5 give 5000; an AddCrashDamage of 20 adds 20% for
		// 6000, and with _firecountatonce 3 each shot deals 2000.
		var damage = Owner.Total_Dps * Row._damage;
		damage += damage * GlobalStatManager.instance.AddCrashDamage * 0.01f;

		var per_damage = damage / row._firecountatonce;

		foreach (var l in emitters) {
			l.IsOneShot = true;
			l.FixedDamageAtOnce = per_damage;
		}

		UIContentMain ui = UiForm.GetUI (MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
		if(ui != null){
			ui.AddGuideMessage( MFUtil.Translation("GUIDE_CRASH", (Row._level).ToString() , damage.ToString("N0")), 5f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW );
		}
		yield return 0;
	}

}

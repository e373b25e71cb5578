/*
 * Skill that waits until the owner has at least one living, non-copy ally other than itself. It
 * then hands those allies to a group emitter along with three booster skills to apply at this
 * level, capped by the row's _maxbuffcount.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillFeatherBuff : SkillBase {

    MFSkillFeatherBuffRow Row;
    GoogleFu.MFProjectileRow RandomBuffProjectileRow;
    GroupHealEmitter BuffEmitter;

    /// <summary>
    /// Only these three skills are handed to the emitter as buff choices.
    /// </summary>
    MFDefine.SKILLS[] UsableSkill = { MFDefine.SKILLS.SPEED_BOOSTER,
    MFDefine.SKILLS.CRITICAL_BOOSTER, MFDefine.SKILLS.DEFENCE_BOOSTER };

	public SkillFeatherBuff()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
        RandomBuffProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.FEATHER_BUFF);
        // The emitter is built from the fixed FEATHER_BUFF projectile row with its update off, so
        // it acts only through FireGroupBuff.
        BuffEmitter = Owner.CreateEmitterComponent(RandomBuffProjectileRow) as GroupHealEmitter;
        BuffEmitter.IsEnableUpdate = false; 
		if (!(db is MFSkillFeatherBuff)) return false;
		Row = (db as MFSkillFeatherBuff).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
        List<UnitBase> units = null;
        // The list is polled every 0.25 seconds; the coroutine keeps running while no ally
        // qualifies, and the skill text appears only once targets exist.
        while(units == null || units.Count  == 0)
        {
            units = UnitManager.instance.UnitList.Where(e => e != null && e.Team == Owner.Team && !e.IsDead && e != Owner && !e.IsCopy).ToList();
            if (units.Count > 0)
                break;
            yield return new WaitForSeconds(0.25f);
        }
		ShowSkillText();

        BuffEmitter.FireGroupBuff(Row._maxbuffcount, RandomBuffProjectileRow._firedelayatonce, UsableSkill, Row._level, units);

		yield return 0;
	}


}

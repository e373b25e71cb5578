/*
 * Skill that waits until a living, non-copy unit on the owner's team is below full HP, then passes
 * those units, the HEAL skill, this level and the row's _maxhealcount to a group emitter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillGroupHeal : SkillBase {

	MFSkillGroupHealRow Row;

    GoogleFu.MFProjectileRow HealProjectileRow;
    GroupHealEmitter HealEmitter;

	public SkillGroupHeal()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
        HealProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.HEAL);
        // The emitter is built from the fixed HEAL projectile row with its own update off, so it
        // fires only through FireGroupBuff, which also receives that row's _firedelayatonce.
        HealEmitter = Owner.CreateEmitterComponent(HealProjectileRow) as GroupHealEmitter;
        HealEmitter.IsEnableUpdate = false; 
		IsShowSkillText = false;
		if (!(db is MFSkillGroupHeal)) return false;
		Row = (db as MFSkillGroupHeal).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
        List<UnitBase> units = null;
        while (units == null || units.Count == 0)
        {
            // The owner itself can qualify here; the list is rebuilt every 0.25 seconds until a
            // wounded unit exists, and the coroutine stays open until then.
            units = UnitManager.instance.UnitList.Where(e => e != null && e.Team == Owner.Team && !e.IsFullHP && !e.IsDead && !e.IsCopy).ToList();
            if (units.Count > 0)
                break;
            yield return new WaitForSeconds(0.25f);
        }
		ShowSkillText();
        HealEmitter.FireGroupBuff(Row._maxhealcount, HealProjectileRow._firedelayatonce, MFDefine.SKILLS.HEAL, Row._level, units);
		yield return 0;
	}
}

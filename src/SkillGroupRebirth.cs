/*
 * Skill that gathers every non-copy unit on the owner's team, dead or alive, plus the main hero
 * when it is dead. It sorts them by HP ratio and hands them to a group emitter with the REBIRTH
 * skill and the row's _count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillGroupRebirth : SkillBase {

    MFSkillGroupRebirthRow Row;

    GoogleFu.MFProjectileRow HealProjectileRow;
    GroupHealEmitter HealEmitter;

    public SkillGroupRebirth()
	{		
	}

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    //===========================================================
    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        HealProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.HEAL);
        HealEmitter = Owner.CreateEmitterComponent(HealProjectileRow) as GroupHealEmitter;
        HealEmitter.IsEnableUpdate = false; 
        IsShowSkillText = false;
		if (!(db is MFSkillGroupRebirth)) return false;
        Row = (db as MFSkillGroupRebirth).Rows.Find(e => e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
        List<UnitBase> units = null;
        while (units == null || units.Count == 0)
        {
            units = UnitManager.instance.UnitList.Where(e => e != null && e.Team == Owner.Team && !e.IsCopy).ToList();
            // The main hero is added explicitly when dead, so it is a candidate even if the team
            // query leaves it out.
            if(UnitManager.MainHero.IsDead)
                units.Add(UnitManager.MainHero);
            if (units.Count > 0)
                break;
            yield return new WaitForSeconds(0.25f);
        }
        ShowSkillText();
        // Ascending order puts the lowest HP ratio first; units at 0, 0.4 and 0.9 are passed in
        // that order.
        units = units.OrderBy(e => e.HPRatio).ToList();
        HealEmitter.FireGroupBuff(Row._count, HealProjectileRow._firedelayatonce, MFDefine.SKILLS.REBIRTH, Row._level, units);
		yield return 0;
	}


}

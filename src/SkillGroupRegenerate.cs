/*
 * Skill that waits for at least one living, non-copy unit on the owner's team, owner included,
 * then has a group emitter apply REGENERATE at this level, passing the row's _maxunitcount as the
 * limit value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillGroupRegenerate : SkillBase {

	MFSkillGroupRegenerateRow Row;

    GoogleFu.MFProjectileRow HealProjectileRow;
    GroupHealEmitter HealEmitter;

	public SkillGroupRegenerate()
	{		
	}

    public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		
		HealProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.HEAL);
        HealEmitter = Owner.CreateEmitterComponent(HealProjectileRow) as GroupHealEmitter;
		// Update is switched off, so the emitter fires only when OnExecute calls FireGroupBuff.
		HealEmitter.IsEnableUpdate = false;
		if (!(db is MFSkillGroupRegenerate)) return false;
		Row = (db as MFSkillGroupRegenerate).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
        List<UnitBase> units = null;
        // The team list is rebuilt every 0.25 seconds while it is empty; the skill text and the
        // emitter call both wait until a target exists.
        while (units == null || units.Count == 0)
        {
            units = UnitManager.instance.UnitList.Where(e => e != null && e.Team == Owner.Team && !e.IsDead && !e.IsCopy).ToList();
            if (units.Count > 0)
                break;
            yield return new WaitForSeconds(0.25f);
        }
		ShowSkillText();
		HealEmitter.FireGroupBuff( Row._maxunitcount, HealProjectileRow._firedelayatonce, MFDefine.SKILLS.REGENERATE, Row._level, units );
		yield return 0;
	}


}

/*
 * A pickup that grants one random booster skill, at its stored level, to a living friendly
 * non-main unit and then removes itself. Clicking it, or touching the main unit, sends it to the
 * nearest such unit, while touching another living unit gives the skill to that unit directly.
 */
using System.Linq;
using UnityEngine;

public class ItemInstantSkill : ItemBase {
    

    protected override float LifeTime { get { return 10.0f; } }
    protected override ITEM_TYPE ItemType { get { return ITEM_TYPE.INSTANT_SKILL; } }

    /// <summary>
    /// Stays 1 unless Initialize is called before pickup.
    /// </summary>
    int Level = 1;
    
    MFDefine.SKILLS[] UsableSkill = new[] {
        MFDefine.SKILLS.SPEED_BOOSTER,
        MFDefine.SKILLS.DEFENCE_BOOSTER,
        MFDefine.SKILLS.CRITICAL_BOOSTER,
    };

    protected override void OnEnable()
    {
        MinRndForce = 2.0f;
        MaxRndForce = 3.0f;
        base.OnEnable();
    }

    protected override void OnReset()
    {
    }

    public void Initialize(int level)
    {
        Level = level;
    }

    void OnMouseUp()
    {
        Aquire();
    }

    public override void Aquire()
    {
        // Candidates are sorted by distance so the closest one receives the skill; if there are
        // none, the item is removed without a reward.
        var units = from e in UnitManager.instance.UnitList where ((e.IsMainUnit == false) && (e.IsDead == false) && (e.Team == MFDefine.TEAM.FRIEND) ) select e;
        var unit_list = units.OrderBy(e => Vector3.Distance(transform.position, e.transform.position)).ToList();
        if (unit_list.Count > 0) {
            SetToUnit(unit_list[0] as Unit);
        } else {
            RemoveWithHitFX();
        }

    }

    void SetToUnit(Unit unit)
    {
        MissionManager.instance.OnAquireRandomBox();
        SoundManager.PlayAquireCoinSnd();

        var rand_skill = UsableSkill[Random.Range(0, UsableSkill.Length)].ToString();
        unit.AttachInstanceSkillComponent(rand_skill, Level);
        RemoveWithHitFX();
    }

    protected override void OnCollisionWithFriend(Collision2D col)
    {
        Unit unit = col.gameObject.GetComponent<Unit>();
        if (unit != null && unit.IsMainUnit)
        {
            Aquire();
            return;
        }

        if (unit != null && unit.IsDead == false)
        {
            SetToUnit(unit);
        }
        else
        {
            // Dead units and non-unit colliders bounce the item instead of taking it.
            ReflectOnCollider(col);
        }
    }
}

/*
 * Summons five temporary human copies in a row in front of the owner, then has each one fire at
 * the main enemy in turn. The copies use the owner's level and a grade one below the owner's, and
 * they stay frozen in place with firing disabled until their turn.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillBackUp : SkillBase {

    private MFSkillBackUpRow Row;

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        if (!(db is MFSkillBackUp))
            return false;

        Row = (db as MFSkillBackUp).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    protected override IEnumerator OnExecute()
    {
        yield return new WaitForSeconds(0.2f);

        // Friendly owners place the row below themselves, and enemy owners place it above.
        var direction = Owner.Team == MFDefine.TEAM.FRIEND ? Vector3.down : Vector3.up;
        var life_time = 5.0f;
        var unit_count = 5;
        var hor_interval = 1;
        var level = System.Math.Max(Owner.Level, 1);
        // A GradeLevel of 3 picks grade 2; anything below 1 clamps to 0.
        var grade = System.Math.Max(Owner.GradeLevel - 1, 0);
        var copy_unit_desc = MFUnit.Instance.Rows.Find(e => e._race == (int)MFDefine.RACE.HUMAN && e._grade == grade);
        if(copy_unit_desc == null) {
            Debug.LogError("could not find copy unit desc : " + Owner.ID + " Grade " + grade + " level " + level);
            yield break;
        }

        var spawn_unit_list = new List<UnitBase>();
        // With five units one apart, the offset starts at -2, so the row spans x offsets from -2
        // to 2.
        float offset = -(unit_count * hor_interval) * 0.5f + 0.5f;
        for(int i = 0; i < unit_count; ++i)
        {
            var copy_unit = UnitManager.instance.SpawnCopyUnit(copy_unit_desc._id, level, Owner.Team, life_time);
            copy_unit.LogicTranslation.SetEnableMovement(false);
            copy_unit.transform.position = Owner.transform.position + direction + Vector3.right * offset;
            copy_unit.transform.localScale = copy_unit.transform.localScale * 0.7f;
            copy_unit.rigidbody2D.isKinematic = true;
            copy_unit.SetEnableFire(false);
            spawn_unit_list.Add(copy_unit);

            offset += hor_interval;
        }

        yield return new WaitForSeconds(0.5f);

        // Polls every 0.05 seconds until a live, fully spawned main enemy exists.
        while(UnitManager.MainEnemy == null || UnitManager.MainEnemy.IsSpawned || UnitManager.MainEnemy.IsDead)
            yield return new WaitForSeconds(0.05f);

        for(int i = 0; i < spawn_unit_list.Count; ++i)
        {
            // The first emitter is marked one-shot before firing, and the copies fire 0.2 seconds
            // apart.
            spawn_unit_list[i].LogicEmitters[0].IsOneShot = true;
            spawn_unit_list[i].FireNow();

            yield return new WaitForSeconds(0.2f);
        }

        spawn_unit_list.Clear();
        spawn_unit_list = null;
    }
}

/*
 * Stuns up to a row-defined number of capturable friendly units and passes each one, through its
 * MoveDrag logic, a dummy object placed at the owner's position. Each run orders the targets by
 * one randomly chosen rule, and the captures are spaced by the row's per-target delay.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using GoogleFu;

public class SkillCapture : SkillBase {

    public enum CAPTURE_TYPE {
        RANDOM,
        LOW_HP,
        LONG_DISTANCE,

        MAX,
    }

    private MFSkillCaptureRow Row;

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        if (!(db is MFSkillCapture))
            return false;

        Row = (db as MFSkillCapture).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    /// <summary>
    /// Overwritten at the start of every execution.
    /// </summary>
    CAPTURE_TYPE CaptureType = CAPTURE_TYPE.LONG_DISTANCE;

    protected override IEnumerator OnExecute()
    {
        var unit_list = UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND && e.IsEnableCapture == true).ToList();

        // Integer Random.Range excludes MAX, so only the three real rules can be picked.
        CaptureType = (CAPTURE_TYPE)UnityEngine.Random.Range(0, (int)CAPTURE_TYPE.MAX);

        switch (CaptureType) {
            case CAPTURE_TYPE.RANDOM: MFUtil.Shuffle(unit_list); break;
            case CAPTURE_TYPE.LOW_HP: unit_list = unit_list.OrderBy(e => e.HP).ToList(); break;
            // Units farthest from this skill's position come first.
            case CAPTURE_TYPE.LONG_DISTANCE: unit_list = unit_list.OrderByDescending(e => Vector3.Distance(transform.position, e.transform.position)).ToList(); break;
        }

        for (var i = 0; i < Row._maxcapturecount; ++i) {
            // If there are fewer candidates than the limit, the loop simply ends early.
            if (unit_list.Count <= i)
            {
                break;
            }

            var target_unit = unit_list[i];
            if (target_unit == null)
                continue;

            var dummy = new GameObject("CAPTURE_DUMMY");
            dummy.AddComponent<InvokeDestroy>().LifeTime = 5f;
            dummy.transform.position = Owner.transform.position;
            target_unit.Stun(Row._stunduration);
            var logic_move = target_unit.LogicTranslation as MoveDrag;
            if (logic_move == null)
                Debug.LogError("logic_move is null");
            else if (Owner == null)
                Debug.LogError("Owner is null");
            else
                logic_move.SetTaken(dummy, UnityEngine.Random.Range(3f, 5f), Owner.Team == MFDefine.TEAM.ENEMY);

            yield return new WaitForSeconds(Row._delayatonce);
        }
    }
}

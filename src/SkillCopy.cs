/*
 * Spawns a copy of the owner that lasts for the row's duration, and places both the owner and the
 * copy at this component's current position.
 */
using System.Collections;
using GoogleFu;
using UnityEngine;

public class SkillCopy : SkillBase 
{
    MFSkillCopyRow Row;

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        if (!(db is MFSkillCopy))
            return false;

        Row = (db as MFSkillCopy).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    protected override IEnumerator OnExecute()
    {
        var copy_unit = UnitManager.instance.SpawnCopyUnit(Owner, Row._duration);

        var copy_transform = copy_unit.transform;
        var last_pos = transform.position;
        Owner.transform.position = last_pos;
        copy_transform.position = last_pos;

        // Ends after one frame, leaving the copy's lifetime to the duration passed at spawn.
        yield return 0;
    }
}

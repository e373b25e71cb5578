/*
 * Fires a single one-shot volley of the row's projectile from the owner, with fixed damage per
 * projectile and no skill text.
 */
using System.Collections;
using GoogleFu;

public class SkillButterFly : SkillBase {

    private MFSkillButterFlyRow Row;

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        // Set here because Initialize calls OnInitialized before starting the loop that reads this
        // flag.
        IsShowSkillText = false;
        if (!(db is MFSkillButterFly))
            return false;

        Row = (db as MFSkillButterFly).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    protected override IEnumerator OnExecute()
    {
        var projectile_ids = new System.Collections.Generic.List<string>();
        var proj = MFProjectile.Instance.GetRow(Row._projectileid);

        projectile_ids.Add(proj._id);
        var emitters = Owner.CreateEmitterComponent(projectile_ids);

        var damage = Owner.Total_Dps * Row._damage;
        // Total damage is split across the projectiles fired at once; for example, a DPS of 100
        // and a factor of 2 over 4 shots gives 50 each.
        var per_damage = damage / proj._firecountatonce;

        foreach (var l in emitters) {
            l.IsOneShot = true;
            l.FixedDamageAtOnce = per_damage; 
        }

        yield return 0;
    }
}

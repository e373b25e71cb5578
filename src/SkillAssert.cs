/*
 * A dive attack: the owner drops two units while growing to three times its size, waits for a live
 * main enemy, then rushes at it while shrinking back, deals damage and returns to its start.
 */
using System.Linq;
using System.Collections;
using UnityEngine;

public class SkillAssert : SkillBase {

    private GoogleFu.MFSkillAssertRow Row;
    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(GoogleFu.IGoogleFuDB db, int skill_level)
    {
        if (!(db is GoogleFu.MFSkillAssert))
            return false;

        Row = (db as GoogleFu.MFSkillAssert).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    protected override IEnumerator OnExecute()
    {
        var top_y = BackgroundManager.instance.GetLimitedTopY();
        var bottom_y = BackgroundManager.instance.GetLimitedBottomY();
        var dest_y = bottom_y + (top_y - bottom_y) * 0.1f;
        var v_dest = transform.position; v_dest.y -= 2;
        // The drop target is always 2 units away, so this duration is 1 second.
        var dest_duration = Mathf.Min(Vector3.Distance(transform.position, v_dest), 1);
        var from_pos = transform.position;
        var from_scale = Owner.OrgScale();
        var dest_scale = from_scale * 3;

        // Physics, collisions and picking stay off until the end of the coroutine, where these
        // settings are restored.
        rigidbody2D.isKinematic = true;
        Owner.UnitCollider.enabled = false;
        Owner.SetSortingLayer("UpperUnit");
        Owner.SetWingSpeed(7);

        var elapsed = 0f;
        while(elapsed <= dest_duration)
        {
            elapsed += Time.smoothDeltaTime;
            float ratio = elapsed / dest_duration;
            var smooth_ratio = Mathf.SmoothStep(0, 1, ratio);
            transform.position = Vector3.Lerp(from_pos, v_dest, smooth_ratio);
            transform.localScale = Vector3.Lerp(from_scale, dest_scale, smooth_ratio);
            yield return 0;
        }

        yield return new WaitForSeconds(0.35f);

        // Blocks until a main enemy exists, has finished spawning and is alive.
        while(UnitManager.MainEnemy == null || UnitManager.MainEnemy.IsSpawned || UnitManager.MainEnemy.IsDead)
            yield return 0;

        Owner.SetGrab(false);
        Owner.EnablePicking = false;

        elapsed = 0;
        var assert_pos = transform.position;
        var target_pos = UnitManager.MainEnemy.transform.position;
        // Tilts the unit 40 degrees about the X axis for the rush; the tilt is reset after the
        // hit.
        transform.localRotation = Quaternion.Euler(Vector3.right * 40f);
        var assert_duration = 1.5f;
        float add_velocity = 1f;
        while(elapsed <= assert_duration)
        {
            // Time runs faster each frame: the step multiplier grows by 0.07 per frame, so the 1.5
            // span ends well before 1.5 real seconds.
            elapsed += Time.smoothDeltaTime * add_velocity;
            add_velocity += 0.07f;
            float ratio = elapsed / assert_duration;
            // A removed enemy leaves its last position as the target.
            if(UnitManager.MainEnemy != null)
                target_pos = UnitManager.MainEnemy.transform.position;
            // Vector3.Lerp clamps the ratio, so an overshoot on the last frame lands exactly on
            // the target.
            transform.position = Vector3.Lerp(assert_pos, target_pos, ratio);
            transform.localScale = Vector3.Lerp(dest_scale, from_scale, ratio);
            yield return 0;
        }

        Owner.ResetScale();

        // The enemy may have died or been replaced during the rush, so damage goes only to a still
        // valid one, and it scales with the owner's total DPS.
        if(UnitManager.MainEnemy != null && UnitManager.MainEnemy.IsSpawned == false && UnitManager.MainEnemy.IsDead == false)
        {
            var damage = (Row._damage * Owner.Total_Dps);
            UnitManager.MainEnemy.Damaged(damage, transform.position, null, true);
        }

        CameraController.instance.StartCameraShake(UnityEngine.Random.Range(0.1f, 0.2f), 1, Vector3.down, 0.2f);

        transform.localRotation = Quaternion.identity;
        elapsed = 0f;
        var last_pos = transform.position;
        var ret_duration = Mathf.Min(Vector3.Distance(last_pos, from_pos), 1);
        while(elapsed <= ret_duration)
        {
            elapsed += Time.smoothDeltaTime;
            float ratio = elapsed / ret_duration;
            transform.position = Vector3.Lerp(last_pos, from_pos, ratio);
            yield return 0;
        }
        transform.position = from_pos;

        Owner.EnablePicking = true;
        Owner.UnitCollider.enabled = true;
        rigidbody2D.isKinematic = false;
        Owner.SetSortingLayer("Unit");
        Owner.SetWingSpeed(1);
    }
}

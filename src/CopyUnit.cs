/*
 * A temporary copy unit: it draws in plain white in every HP and stun state, forwards any instance
 * skill to its owner unit, and removes itself with a dust effect once its lifetime runs out, or as
 * soon as it is stunned or killed.
 */
using UnityEngine;
using System.Collections.Generic;

public class CopyUnit : Unit {
    /// <summary>
    /// Shared by all four colour overrides, so the HP-state and stun colour properties give no
    /// visible change on a copy.
    /// </summary>
    private static Color CopyUnitColor = Color.white;
    public override Color StunColor {
        get {
            return CopyUnitColor;
        }
    }
    public override Color HalfHPColor {
        get {
            return CopyUnitColor;
        }
    }
    public override Color LowHPColor {
        get {
            return CopyUnitColor;
        }
    }
    public override Color InitialColor {
        get {
            return CopyUnitColor;
        }
    }
    public override bool IsCopy {
        get {
            return true;
        }
    }
    /// <summary>
    /// Seconds the copy may live, set by Initialize; left at zero, the first Update already removes
    /// the copy.
    /// </summary>
    private float LifeTime = 0f;
    public UnitBase Owner = null;

    public void Initialize(UnitDescription desc, int level, MFDefine.TEAM team, float life_time, UnitBase owner) {
        base.Initialize(desc, level, team);

        this.Owner = owner;
        this.LifeTime = life_time;
        this.ResetColor();
    }

    protected override void AttachSkillComponents() {
    }

    /// <summary>
    /// A copy keeps no skills of its own: the skill goes to the owner when that is a Unit and is
    /// dropped otherwise.
    /// </summary>
    public override void AttachInstanceSkillComponent(string skill_name, int skill_level) {
        if (this.Owner != null && this.Owner is Unit) {
            Unit unit = this.Owner as Unit;
            unit.AttachInstanceSkillComponent(skill_name, skill_level);
        }
    }

    private float elapsed_life_time = 0f;
    private void UpdateLifeTime() {
        // Accumulated each frame; with a life_time of 5, removal happens on the first frame the
        // sum reaches 5.
        this.elapsed_life_time += Time.smoothDeltaTime;

        if (this.elapsed_life_time >= this.LifeTime) {
            this.RemoveWithGoneFX();
        }
    }

    protected override void OnStun(float duration) {
        this.RemoveWithGoneFX();
    }

    protected override void OnDead() {
        this.RemoveWithGoneFX();
    }

    private void Update() {
        this.UpdateLifeTime();
    }

    protected override void OnRemove() {
        base.OnRemove();
    }

    private void RemoveWithGoneFX() {
        // Spawns the dust effect at the copy's position with a random spin about the view axis
        // before the unit is removed.
        ResourceLoader.QuickInstantiate("Effect/Old/fx_start_dust_d", transform.position, Quaternion.Euler(Vector3.forward * UnityEngine.Random.Range(0f, 360f)));
        this.Remove();
    }
}

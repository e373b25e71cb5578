/*
 * An enemy unit whose damage, HP and boss status all come from the current stage's info rather
 * than its own level. Bosses are enlarged, switch the background, take extra damage and attach
 * table-listed skills at half and low HP. An enemy that has no logic skills when components attach
 * has a one-in-four chance of gaining a random skill a few seconds later. When HP hits zero,
 * DefeatAction runs once: it disables the collider, drops rewards and starts a one-second
 * sink-and-fade coroutine that ends in Remove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class EnemyUnit : Unit {
    /// <summary>
    /// Pool for DelaySkill's random pick; the enum names are passed on as skill name strings.
    /// </summary>
    private MFDefine.SKILLS[] EnemyUsableSkills = new MFDefine.SKILLS[] { MFDefine.SKILLS.CAPTURE, MFDefine.SKILLS.CROW_CRASH, MFDefine.SKILLS.IGNORE_BARRIER, MFDefine.SKILLS.REFLECTION_BARRIER, MFDefine.SKILLS.SPEED_BOOSTER, MFDefine.SKILLS.CRITICAL_BOOSTER, MFDefine.SKILLS.DEFENCE_BOOSTER, MFDefine.SKILLS.PUMPACTION_FIRE };
    private double m_MaxHP = 0;
    private bool IsDefeatAction = false;

    private StageManager.StageInfo CurrentStageInfo {
        get {
            return StageManager.CurrentStageInfo;
        }
    }

    public override double Dps {
        get {
            return this.CurrentStageInfo.Dps;
        }
    }
    public override double Add_Dps {
        get {
            return 0;
        }
    }
    public override double Total_Dps {
        get {
            return this.Dps;
        }
    }
    public override double Emitter_Dps {
        get {
            return this.Dps / this.EmitterCount;
        }
    }
    public override double MaxHP {
        get {
            return this.m_MaxHP;
        }
    }
    public override double HP {
        get {
            return base.HP;
        }
        set {
            base.HP = value;
        }
    }

    public bool IsBoss {
        get {
            return this.CurrentStageInfo.IsBoss;
        }
    }

    protected override void OnInitialized() {
        base.OnInitialized();

        if (this.CurrentStageInfo.IsBoss) {
            BackgroundManager.instance.ChangeBossBackground();
            // Makes the scale uniform from its x component, then enlarges by 1.7: an x of 2 gives
            // (3.4, 3.4, 3.4).
            transform.localScale = (Vector3.one * transform.localScale.x) * 1.7f;
        }
        
        if (PlayerManager.PlayerAsset.m_IsHellMode)
        {
            this.SetColor(Color.black);
        }
    }

    protected override void AttachSkillComponents() {
        base.AttachSkillComponents();

        // Integer Random.Range excludes 4, so 0 comes up one time in four; the skill is then added
        // 2 to 12 seconds later.
        if (LogicSkills.Count == 0 && UnityEngine.Random.Range(0, 4) == 0) {
            this.Invoke("DelaySkill", UnityEngine.Random.Range(2f, 12f));
        }
    }

    private void DelaySkill()
    {
        // Integer division gives one level per 30 stages, capped at 5: stage 45 gives 1 + 1 = 2,
        // stage 150 gives 6, clamped to 5.
        int LV = Mathf.Clamp((this.CurrentStageInfo.StageNumber / 30) + 1, 1, 5);

        this.AttachInstanceSkillComponent(this.EnemyUsableSkills[UnityEngine.Random.Range(0, this.EnemyUsableSkills.Length)].ToString(), LV, true);
    }

    protected override void OnDamaged(double power, Vector3 hit_point, UnitBase Opponent, bool is_critical) {
        if (this.CurrentStageInfo.IsBoss) {
            // Scales damage to bosses by (1 + ratio): 100 power with a ratio of 0.2 becomes 120.
            power = power + (power * GlobalStatManager.instance.AddBossDamageRatio);
        }

        base.OnDamaged(power, hit_point, Opponent, is_critical);
    }

    protected override void SetHP() {
        this.m_HP = this.m_MaxHP = this.CurrentStageInfo.HP;
    }

    protected override void OnHalfHP() {
        base.OnHalfHP();
        if (this.CurrentStageInfo.IsBoss && this.LevelDescription.LevelDataRow._skillsonhalfhp.Count > 0) {
            foreach (string skill in this.LevelDescription.LevelDataRow._skillsonhalfhp) {
                // Each entry must read name,level with an integer level after the comma; int.Parse
                // throws otherwise.
                string[] args = skill.Split(new char[] { ',' });
                int skill_level = int.Parse(args[1]);

                this.AttachInstanceSkillComponent(args[0], skill_level);
            }
        }
    }

    protected override void OnDangerHP() {
        base.OnDangerHP();
        if (this.CurrentStageInfo.IsBoss && this.LevelDescription.LevelDataRow._skillsonlowhp.Count > 0) {
            foreach (string skill in this.LevelDescription.LevelDataRow._skillsonlowhp) {
                string[] args = skill.Split(new char[] { ',' });
                int skill_level = int.Parse(args[1]);

                this.AttachInstanceSkillComponent(args[0], skill_level);
            }
        }
    }

    protected override void OnZeroHP() {
        base.OnZeroHP();
        this.DefeatAction();
    }

    public void DefeatAction() {
        // Guard so rewards and the death animation happen only once, whether reached from OnZeroHP
        // or called directly.
        if (this.IsDefeatAction) {
            return;
        }
        

        this.IsDefeatAction = true;
        this.IsEnableScaleMotion = false;
        this.UnitCollider.enabled = false;
        this.AddUnitStatus(STATUS.DEAD);

        if (this.LogicTranslation != null) {
            Destroy(this.LogicTranslation);
            this.LogicTranslation = null;
        }

        // The range is 0 to 99, so a boss drops a gem stone 4 times in 100 and other enemies 2
        // times in 100.
        if (UnityEngine.Random.Range(0, 100) < (this.CurrentStageInfo.IsBoss ? 4 : 2)) {
            StageManager.instance.SpreadGemReward("GEM_STONE", 1);
        }

        // Every defeat also drops this unit's catalyst, 1 to 5 of it.
        StageManager.instance.SpreadGemReward(this.Description.UnitDataRow._dropcatalystid, UnityEngine.Random.Range(0, 5) + 1);
        this.StartCoroutine(this.CDefeatAction());
    }

    private IEnumerator CDefeatAction() {
        SoundManager.PlayEnemyDeadSound();

        float duration = 1f;
        float elapsed = 0f;
        Vector3 from_position = this.transform.position;
        Vector3 to_position = this.transform.position + (Vector3.down * 5f);
        Vector3 from_scale = this.transform.localScale;
        // Over one second the unit shrinks to a tenth, sinks 5 units, spins 180 degrees per second
        // and fades; Vector3.Lerp clamps, so a last ratio above 1 stays at the end values.
        Vector3 to_scale = this.transform.localScale * 0.1f;

        while (elapsed < duration) {
            elapsed += Time.smoothDeltaTime;
            float ratio = elapsed / duration;
            this.transform.localScale = Vector3.Lerp(from_scale, to_scale, ratio);
            this.transform.localRotation = this.transform.localRotation * Quaternion.Euler(Vector3.forward * 180f * Time.smoothDeltaTime);
            this.transform.position = Vector3.Lerp(from_position, to_position, ratio);

            // Alpha stays at 0.2 or above throughout the fade.
            this.SetAlpha(Mathf.Clamp(1f - ratio, 0.2f, 1f));

            yield return 0;
        }

        this.Remove();
    }

    protected override void OnRemove() {
        BulletBase.FriendTimeScale = 0f;
        // Restores the collider that DefeatAction disabled before base removal runs.
        this.UnitCollider.enabled = true;
        base.OnRemove();
    }
}

/*
 * Computes a unit's stats from its description row and the level row chosen in Initialize. Gem and
 * global bonuses are added on top, and skills are attached to the unit's GameObject as components.
 * Initialize must run first: it sets Description, LevelDescription and the level, clears the
 * cached values, fills HP and rebuilds the skill components. Most stat getters recompute on every
 * read, so gem or global ratio changes show up at once. The HP setter clamps values and raises the
 * zero, half and danger callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class Unit : UnitBase
{
    public UnitLevelDescription LevelDescription;

    UnitDescription m_OrgDescription;

    int m_Level;
    /// <summary>
    /// Public field: writing it directly skips the clamp and the HP callbacks that the HP setter
    /// applies.
    /// </summary>
    public double m_HP;
    /// <summary>
    /// Add_HP overwrites this on every read; RefreshAddHP resets it to -1.
    /// </summary>
    double m_AddHP = -1;

    double m_GradeDps = -1;
    double m_AddDps = -1;
    double m_HPRestorePerSecond = -1;

    string m_skill_name = string.Empty;

    /// <summary>
    /// Nothing here assigns this, so NextExp returns -1 unless a subclass sets it.
    /// </summary>
    protected int m_NextExp = -1;

    public bool EnablePicking = true;

    /// <summary>
    /// Static, so every unit shares these color instances.
    /// </summary>
    static Color m_StunColor = Color.magenta;
    static Color m_HalfHPColor = new Color(0.8f, 0.3f, 0.3f, 1);
    static Color m_LowHPColor = new Color(0.8f, 0.8f, 0.8f, 1);

    //************************************ UnitBase member *************************** //
    public override bool IsMainUnit
    {
        get { return Description.UnitDataRow._ispc; }
    }

    public override string ID
    {
        get { return Description.UnitDataRow._id; }
    }

    public override UnitDescription OrgDescription
    {
        get
        {
            // This is resolved lazily and cached until the next Initialize. A mutant maps to the
            // non-mutant description with the same grade and race. If no such entry exists, Find
            // returns null and the lookup runs again on the next read.
            if (m_OrgDescription == null)
            {
                if (IsMutant == false)
                    m_OrgDescription = Description;
                else
                    m_OrgDescription = UnitDescription.UnitDescriptionList.Find(
                        e => e.UnitDataRow._grade == GradeLevel && e.UnitDataRow._race == RaceID && e.UnitDataRow._ismutant == false);
            }

            return m_OrgDescription;
        }
    }

    public override string OrgID
    {
        get { return OrgDescription.UnitID; }
    }

    //*************////////////////// basic /////////////////*************//
    public override int RaceID
    {
        get { return Description.UnitDataRow._race; }
    }

    public override int GemGrade
    {
        get { return Description.UnitDataRow._gemrace; }
    }

    public override string UnitName
    {
        get { return Description.UnitDataRow._name; }
    }

    public override string SpriteName
    {
        get { return Description.UnitDataRow._spritename; }
    }

    public override int Level
    {
        get
        {
            return m_Level;
        }
    }

    //*************////////////////// hp /////////////////*************//

    public override double HP
    {
        get
        {
            return m_HP;
        }

        set
        {
            var previousHP = m_HP;

            // HP is clamped to 0..MaxHP, and MaxHP is recomputed from current bonuses on each
            // read.
            m_HP = MFMathUtil.Clamp(value, 0, MaxHP);
            if (m_HP == 0d)
            {
                OnZeroHP();
            }
            else
            {
                var HalfHP = (MaxHP * 0.5);
                var DangerHP = (MaxHP * 0.3f);
                // Danger is tested first, so a drop that crosses both thresholds fires only
                // OnDangerHP. With MaxHP 100, going from 60 to 25 fires danger only, while 60 to
                // 45 fires half only.
                if (previousHP > DangerHP && m_HP <= DangerHP)
                {
                    OnDangerHP();
                }
                else if (previousHP > HalfHP && m_HP <= HalfHP)
                {
                    OnHalfHP();
                }
            }
        }
    }

    public override double Add_HP
    {
        get
        {
            //적군인 경우 젬버프가 없다.
            if (Team == MFDefine.TEAM.ENEMY)
                return 0;

            double add_ratio = 0d;
            if (Gem != null)
                add_ratio = Gem.GetAddHPRatio();

            // Example: base hp 1000, global ratio 0.1 and gem ratio 0.2 give add_stat 100, then
            // 100 + 1100 * 0.2 = 320, so MaxHP is 1320. The gem ratio multiplies the globally
            // boosted value.
            var add_stat = LevelDescription.LevelDataRow._hp * GlobalStatManager.instance.AddHPRatio;

            m_AddHP = add_stat + (LevelDescription.LevelDataRow._hp + add_stat) * add_ratio;

            return m_AddHP;
        }
    }

    public override MFDefine.PRICE_TYPE FinalRewardPriceType
    {
        get { return (MFDefine.PRICE_TYPE)Description.UnitDataRow._finalpricetype; }
    }

    public override int FinalRewardAmount
    {
        get { return Description.UnitDataRow._finalpriceamount; }
    }

    public override double MaxHP
    {
        get
        {
            return LevelDescription.LevelDataRow._hp + Add_HP;
        }
    }

    public override float HPRatio
    {
        get
        {
            return (float)(HP / MaxHP);
        }
    }

    //*************////////////////// dps /////////////////*************//
    public override double GradeDps
    {
        get
        {
            // Negative means not loaded yet. The grade lookup runs once per Initialize, and a grade
            // value of 0 or more stays cached until then.
            if (m_GradeDps < 0)
                m_GradeDps = MFUnitUtil.GetGradeDps(Description.UnitDataRow._grade);

            return m_GradeDps;
        }
    }

    public override double Dps
    {
        get
        {
            // The level row's percent scales the grade value. GradeDps 200 with _adddpspercent 50
            // gives 200 + 100 = 300, and the result is floored at 0.
            var add_stat = GradeDps * (LevelDescription.LevelDataRow._adddpspercent*0.01f);
            return MFMathUtil.Max(GradeDps + add_stat, 0);
        }
    }

    public override double Add_Dps
    {
        get
        {
            //적군인 경우 젬버프가 없다.
            if (Team == MFDefine.TEAM.ENEMY)
                return 0;

            float add_ratio = 0f;
            if (Gem != null)
                add_ratio = Gem.GetAddDpsRatio();

            // Same compounding as Add_HP: the global ratio applies to Dps, then the gem ratio
            // applies to Dps plus that bonus.
            var add_stat = Dps * GlobalStatManager.instance.AddDpsRatio;

            m_AddDps = add_stat + (Dps + add_stat) * add_ratio;

            return m_AddDps;
        }
    }

    public override double Total_Dps
    {
        get
        {
            return Dps + Add_Dps;
        }
    }

    public override double Emitter_Dps
    {
        get
        {
            // The total damage is split evenly across the emitters built from the level row's
            // projectile ids.
            return Total_Dps / EmitterCount;
        }
    }

    //*************////////////////// evade /////////////////*************//

    public override float EvadePercent
    {
        get
        {
            return LevelDescription.LevelDataRow._evadepercent;
        }
    }

    public override float Add_EvadePercent
    {
        get
        {
            float add_ratio = 0f;
            if (Gem != null)
                add_ratio = Gem.GetAddEvadeRate();

            // Unlike HP and Dps, this gem bonus is not skipped for enemies. Evade 10 with gem rate
            // 0.5 adds 5, so the total is 15.
            return EvadePercent * add_ratio;
        }
    }

    public override float Total_EvadePercent
    {
        get
        {
            return EvadePercent + Add_EvadePercent;
        }
    }

    //*************////////////////// ignore damage /////////////////*************//

    public override float IgnoreDamagePercent
    {
        get
        {
            if (Gem != null)
                return Gem.GetIgnoreDamagePercent();

            return 0f;
        }
    }

    //*************////////////////// etc /////////////////*************//

    public override int GradeLevel
    {
        get
        {
            return Description.UnitDataRow._grade;
        }
    }

    public override float Speed_Rate
    {
        get 
        {
            if (Gem == null)
                return 0.0f;

            return Gem.GetAddSpeedRate();
        }
    }

    public override double HPRestorePerSecond
    {
        get
        {
            // The rate is set so a unit refills from empty to full in HPRestorePerfectTime
            // seconds. MaxHP 1320 over 10 seconds gives 132 per second.
            m_HPRestorePerSecond = MaxHP / HPRestorePerfectTime;
            return m_HPRestorePerSecond;
        }
    }

    public override float HPRestorePerfectTime
    {
        get
        {
            return LevelDescription.LevelDataRow._hprestoreperfecttime;
        }
    }

    public override bool IsMutant
    {
        get { return Description.UnitDataRow._ismutant; }
    }

    public override bool IsFullHP
    {
        // This is an exact comparison against the recomputed MaxHP. If bonuses raise MaxHP after
        // HP was set, it reads false until HP is set again.
        get { return HP == MaxHP; }
    }

    public override bool IsDanger
    {
        // The threshold is the same 30% that OnDangerHP uses in the HP setter.
        get { return HP <= MaxHP * 0.3f; }
    }

    //*************////////////////// critical /////////////////*************//
    public override float TotalCriticalPercent
    {
        get 
        {
            // The unit's own bonus, the global bonus and the level row's base percent are summed.
            return AddCriticalPercent + GlobalStatManager.instance.AddCriticalPercent + LevelDescription.LevelDataRow._criticalpercent;
        }
    }
    public override float CriticalDamagePercent
    {
        get 
        {
            if (Gem != null)
                return Gem.GetAddCriticalDamagePercent();

            return 0f;
        }
    }

    //*************////////////////// skill/////////////////*************//
    public override string SkillName
    {
        get
        {
            // The string is rebuilt on each read, for example "Fire Lv2,Ice Lv1". An empty skill
            // list yields an empty string.
            m_skill_name = string.Empty;

            int i = 0;
            foreach (var skill in LevelDescription.SkillList)
            {
                if (i > 0)
                    m_skill_name += ",";

                m_skill_name += MFUtil.Translation(skill.SkillName) + " Lv" + skill.SkillLevel;
                ++i;
            }

            return m_skill_name;
        }
    }

    //*************////////////////// others/////////////////*************//
    public override Color InitialColor
    {
        get
        {
            return Color.white;
        }
    }

    public override Color StunColor
    {
        get { return m_StunColor; }
    }

    public override Color HalfHPColor
    {
        get { return m_HalfHPColor; }
    }

    public override Color LowHPColor
    {
        get { return m_LowHPColor; }
    }

    public override Color DeadColor
    {
        get { return Color.red; }
    }

    public override bool IsCopy
    {
        get { return false; }
    }

    public override int Exp
    {
        get { return 0; }
    }

    public override int NextExp
    {
        get { return m_NextExp; }
    }

    public override float ExpRatio
    {
        get { return 0; }
    }

    //************************* sell price ************************ //

    public override MFDefine.PRICE_TYPE SellPriceType
    {
        get { return (MFDefine.PRICE_TYPE)Description.UnitDataRow._sellpricetype; }
    }

    public override int SellPriceAmount
    {
        get { return Description.UnitDataRow._sellpriceamount; }
    }

    //************************************ unit member *************************** //
    public void RefreshAdditionalStat()
    {
        // Both reset the cached fields to -1. The getters recompute on read regardless.
        RefreshAddHP();
        RefreshAddDps();
    }

    public void RefreshAddHP()
    {
        m_AddHP = -1;
    }

    public void RefreshAddDps()
    {
        m_AddDps = -1;
    }

    public virtual void Initialize(UnitDescription desc, int level, MFDefine.TEAM team)
    {
        Description = desc;
        // Description must be assigned before the level row, because the level row is looked up
        // from desc.
        LevelDescription = desc.GetLevelDescription(level);
        m_Level = level;
        // The values cached from an earlier description are looked up again for this one.
        m_OrgDescription = null;
        m_GradeDps = -1;

        Initialize(team);

        // SetHP runs after Initialize(team). MaxHP reads Team and Gem through Add_HP, so HP fills
        // from whatever those hold at this point.
        SetHP();

        // Skills are attached after HP is set, so they initialize against a unit already at full
        // HP.
        AttachSkillComponents();

        // The spawn line plays only during a started game, for non-copies, and when the message is
        // non-empty.
        if (StageManager.IsGameStarted && !IsCopy && Description.UnitDataRow._spawnmessage != string.Empty)
            TalkManager.instance.PlayTalk(this, MFUtil.Translation(Description.UnitDataRow._spawnmessage), 4f);

        // A hook for subclasses, called last, once stats, HP and skills are ready.
        OnInitialized();
    }

    protected virtual void OnInitialized()
    {

    }

    public void ShowRandomMessage()
    {
        if (IsDead || IsStun)
            return;

        // This guard matters because Random.Range(0, 0) returns 0, and indexing an empty list with
        // it would throw.
        if (Description.UnitDataRow._randommessage.Count == 0)
            return;

        // The integer Random.Range excludes the upper bound, so the index stays within 0..Count-1.
        var message = Description.UnitDataRow._randommessage[UnityEngine.Random.Range(0, Description.UnitDataRow._randommessage.Count)];

        TalkManager.instance.PlayTalk(this, MFUtil.Translation(message), 4f);
    }

    protected virtual void SetHP()
    {
        HP = MaxHP;
    }

    public override bool IsEnablePicking()
    {
        return !IsStun && EnablePicking;
    }

    public override bool IsEnableBeTarget()
    {
        return !IsDead && !IsMainUnit;
    }

    public override bool IsEnableAttack()
    {
        return !IsStun && !IsDead;
    }

    //스킬 컴포넌트 붙이기
    protected virtual void AttachSkillComponents()
    {
        //지웁시다 기존 컴포넌트들 //
        foreach (var skill in LogicSkills)
        {
            // Unity's Destroy is deferred to the end of the frame, so the old components still
            // exist for the rest of this frame.
            GameObject.Destroy(skill);
        }

        LogicSkills.Clear();

        foreach (var skill in LevelDescription.SkillList)
        {
            // The component type comes from the skill data, and each new component is tracked in
            // LogicSkills so the next rebuild can remove it.
            var script = this.gameObject.AddComponent(skill.SkillData.SkillType) as SkillBase;
            script.Initialize(this, skill.SkillData.DB, skill.SkillLevel);

            LogicSkills.Add(script);
        }
    }

    //현재 유닛한테 스킬 컴포넌트 붙이기//
    public virtual void AttachInstanceSkillComponent(string skill_name, int skill_level)
    {
        // This overload marks the skill as one-shot.
        AttachInstanceSkillComponent(skill_name, skill_level, true);
    }

    public virtual void AttachInstanceSkillComponent(string skill_name, int skill_level, bool one_shot)
    {
        var skill_data = MFDefine.GetSkillData(skill_name);
        if (skill_data == null)
        {
            Debug.LogError("SkillData is invalid : " + skill_name);
            return;
        }

        // Only the first component of this type is checked.
        var previous_skill = this.gameObject.GetComponent(skill_data.SkillType);

        // An existing one-shot component of the same type blocks a new one. Otherwise another
        // instance is added next to it.
        if (previous_skill != null && ((previous_skill as SkillBase).IsOneShot) == true)
            return;

        // These instance skills are not added to LogicSkills, so AttachSkillComponents does not
        // destroy them when it rebuilds.
        var script = this.gameObject.AddComponent(skill_data.SkillType) as SkillBase;
        script.Initialize(this, skill_data.DB, skill_level, one_shot);
    }

    protected override List<EmitterBase> CreateEmitterComponent()
    {
        // Emitters are built from the projectile ids of the current level row.
        return CreateEmitterComponent(LevelDescription.LevelDataRow._projectileids);
    }
}

/*
 * Drives the repeating cycle shared by all skills: wait out the delay, wait until the owner can
 * act and a battle is running, then run the subclass's OnExecute to completion. Initialize must
 * come first, because it lets the subclass load its data row through OnInitialized and only then
 * starts the loop. currentDelay tracks the countdown for RemainTime and RemainTimeRatio, and
 * ExecuteOnce is the trigger for skills whose IsPassive is false.
 */
using System;
using System.Collections;

using GoogleFu;
using UnityEngine;

public abstract class SkillBase : MonoBehaviour {

    protected Unit Owner;

    public IGoogleFuDB DB;
    public bool IsIgnoreDead;//죽어도 스킬을 시전할것인가?
    public bool IsOneShot;
    public int SkillLevel;

    public abstract string _skillName { get; }
    string m_translated_name = string.Empty;
    protected abstract float _skillDelay { get; }

    protected bool IsInitialized = false;
    protected bool IsShowSkillText = true;

    public bool IsReady = false;
    bool ExecuteNow = false;
    public bool IsPassive = true;

    float currentDelay = 0f;

    protected abstract bool OnInitialized(IGoogleFuDB db, int skill_level);
    protected abstract IEnumerator OnExecute();
    protected UnityEngine.Color SkillTextColor = UnityEngine.Color.white;

    /// <summary>
    /// Translates on every read; the field only keeps the last result.
    /// </summary>
    string Translated_SkillName {
        get {
            m_translated_name = MFUtil.Translation(_skillName);
            return m_translated_name;
        }
    }

    public void Initialize(Unit owner, IGoogleFuDB db, int skill_level, bool is_oneShot)
    {
        this.IsOneShot = is_oneShot;
        Initialize(owner, db, skill_level);
    }
    public void Initialize(Unit owner, IGoogleFuDB db, int skill_level)
    {
        Owner = owner;
        DB = db;
        SkillLevel = skill_level;
        IsInitialized = OnInitialized(db, skill_level);

        // A failed lookup leaves the skill inert, with only an error logged.
        if (IsInitialized == true)
            StartCoroutine(Execute());
        else
            Debug.LogError("could not initialize skill component : " + GetType() + " level " + skill_level);
    }

    /// <summary>
    /// Manual trigger for non-passive skills. Unless IsIgnoreDead is set, it returns false and does
    /// nothing while a non-main owner is dead or any owner is stunned.
    /// </summary>
    public bool ExecuteOnce()
    {
        if (IsIgnoreDead == false)
        {
            if (Owner.IsMainUnit == false && Owner.IsDead)
                return false;

            if (Owner.IsStun)
                return false;
        }

        ExecuteNow = true;
        IsReady = false;
        return true;
    }

    public float RemainTime()
    {
        // currentDelay can go negative, or keep growing while the skill waits, so readiness is
        // reported as zero time left.
        if (IsReady)
            return 0;

        return currentDelay;
    }

    public float RemainTimeRatio()
    {
        if (IsReady)
            return 0;

        return currentDelay / _skillDelay;
    }

    IEnumerator Execute() {

        bool initial_delayed = false;
        // The first wait is random, between 10% and all of the delay.
        float initial_delay = UnityEngine.Random.Range(_skillDelay * 0.1f, _skillDelay);

        while(true) {
            IsReady = false;

            // One-shot skills skip both waits and run as soon as the conditions allow.
            if(IsOneShot == false)
            {
                if(initial_delayed == false)
                {
                    initial_delayed = true;

                    currentDelay = initial_delay;
                    
                    float elapsed = 0f;
                    // Counts in 2-second steps, and only while a battle is running, the owner
                    // lives and an enemy exists, so the wait pauses otherwise; an initial delay of
                    // 5 ends at elapsed 6, with currentDelay at -1.
                    while(true)
                    {
                        yield return new WaitForSeconds(2);
                        if(GameManager.instance.IsBattleMode && Owner.IsDead == false && UnitManager.MainEnemy != null )
                        {
                            elapsed += 2;
                            currentDelay -= 2;
                        }

                        if(initial_delay <= elapsed)
                            break;
                    }
                }
                else
                {
                    currentDelay = _skillDelay;

                    float elapsed = 0f;
                    // The same paused countdown, in 1-second steps, over the full delay.
                    while(true)
                    {
                        yield return new WaitForSeconds(1);
                        if(GameManager.instance.IsBattleMode && Owner.IsDead == false && UnitManager.MainEnemy != null )
                        {
                            elapsed += 1;
                            currentDelay -= 1;
                        }

                        if(_skillDelay <= elapsed)
                            break;
                    }
                }
                
            }

            IsReady = true;
            if (IsIgnoreDead == false)
            {
                while (Owner.IsMainUnit == false && Owner.IsDead || Owner.IsStun)
                {
                    yield return 1f;
                    currentDelay += 1;
                }
            }

            //스킬 시전 대기
            while((IsPassive == false && ExecuteNow == false) || (UnitManager.MainEnemy == null) || (GameManager.instance.IsBattleMode == false)) {
                yield return 1f;
                currentDelay += 1;
            }

            IsReady = false;
            ExecuteNow = false;
            if (IsShowSkillText)
                ShowSkillText();

            yield return StartCoroutine(OnExecute());

            // One-shot components remove themselves after their single run.
            if (IsOneShot)
            {
                Destroy(this);
                break;
            }
        }
    }

    public virtual void PrepareDestroy() {
    
    }

    protected void ShowSkillText()
    {
        ShowSkillText(Translated_SkillName);
    }

    protected void ShowSkillText(string skill_text)
    {
        // The text appears one unit above friendly owners and one unit below other owners.
        MFUtil.ShowText(skill_text, SkillTextColor, transform.position + (Owner.Team == MFDefine.TEAM.FRIEND ? Vector3.up : Vector3.down), 0, MFUtil.INGAME_TEXT_OPTION.EXPAND);
    }
}

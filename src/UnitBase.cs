/*
 * Defines the shared base for friendly and enemy units: it sets up rendering, movement, emitters
 * and the status UI, and keeps the unit's state as a set of bit flags. Initialize must run first,
 * because it fills the renderer lists, collider radius, movement component and emitters that the
 * other methods read. Damage, healing, poison and regen all change HP, and stun and death add
 * flags. Every flag change goes through AddUnitStatus or RemoveUnitState, which also resets the
 * physics layer. Remove is the single teardown path; it runs once and tears down emitters, skills,
 * movement and the status UI.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using GoogleFu;

/// <summary>
/// Subclasses supply the stats, colours, prices and picking rules through the abstract members
/// below. This class holds the behaviour that uses them.
/// </summary>
public abstract class UnitBase : MonoBehaviour
{
    /// <summary>
    /// Bit flags, so one m_Status value can hold several states at once, for example STUN | POISON.
    /// </summary>
    public enum STATUS
    {
        INVALID = -1,
        NONE = 0,
        SPAWNED = 1 << 0,
        REFLECTION_BARRIER = 1 << 1,
        IGNORE_DAMAGE = 1 << 2,
        STUN = 1 << 3,
        TAKEN = 1 << 4,
        HIDE = 1 << 5,
        DEAD = 1 << 6,
        SPEED_BOOSTER = 1 << 7,
        CRITICAL_BOOSTER = 1 << 8,
        DEFENCE_BOOSTER = 1 << 9,
        REVIVE = 1 << 10,
        COIN_BOOSTER = 1 << 11,
        UNBEATABLE = 1 << 12,
        POISON = 1 << 13,
        REGEN = 1 << 14,
        REBIRTH = 1 << 15,
        LOW_HP = 1 << 16,
    }

    public delegate void _CallbackOnWingSpeedChanged(float mult);
    public delegate void CallbackOnReflect();
    public delegate void CallbackOnZeroHP(UnitBase unit);
    public delegate void CallbackOnRemoved(UnitBase unit);
    public delegate void CallbackOnGrabChanged(bool is_grab);
    public event _CallbackOnWingSpeedChanged EventOnWingSpeedChanged;
    public event CallbackOnGrabChanged EventOnGrabChanged;

    /// <summary>
    /// Seconds between ticks of the RestoreHP coroutine. Revive sets it back to 1.
    /// </summary>
    protected float HPRestoreInterval = 1f;
    /// <summary>
    /// Scales each regeneration tick. OnDead sets it to 0, so the RestoreHP loop keeps running but
    /// adds nothing until Revive sets it back to 1.
    /// </summary>
    protected float HPRestoreMult = 1f;

    private const string HEAL_FX_PATH = "Effect/Old/fx_heal";
    private const string ReflectString = "튕겨내기";
    private const string StunString = "STUN";
    private const string DeadString = "GROGGY";

    public UnitDescription Description;
    public Transform EmitterSocket;
    public SpriteRenderer RootRenderer;
    public CircleCollider2D UnitCollider;
    private TweenRotation[] WingTweens;
    public MFDefine.TEAM Team;
    public MovementBase LogicTranslation;
    private string m_TranslatedSkillName = string.Empty;

    /// <summary>
    /// Every renderer that SetColor, ResetColor, SetAlpha and SetSortingLayer touch. Initialize
    /// fills it with the root renderer followed by WingRenderers.
    /// </summary>
    public List<SpriteRenderer> UnitRenderers = new List<SpriteRenderer>();
    public List<SpriteRenderer> WingRenderers = new List<SpriteRenderer>();
    /// <summary>
    /// Tween duration read from the first TweenRotation child in Initialize. SetWingSpeed divides
    /// it by the speed multiplier.
    /// </summary>
    private float InitialWingDuration = 1f;

    // USER STATUS INFO
    public float AddCriticalPercent = 0f;
    public float AddDamagePercent = 0f;
    public float AddFireDelayPercent = 0f;

    private Color CurrentColor = Color.white;
    public List<EmitterBase> LogicEmitters = new List<EmitterBase>();
    public List<SkillBase> LogicSkills = new List<SkillBase>();
    public float WingSpeed = 1f;
    /// <summary>
    /// Alpha set by SetAlpha. SetColor and ResetColor apply it only while it is below 1, so a fade
    /// survives later colour changes.
    /// </summary>
    private float CurrentAlpha = 1f;
    /// <summary>
    /// Collider radius captured in Initialize. UnitScale turns it into a uniform vector, so a
    /// radius of 0.5 gives (0.5, 0.5, 0.5).
    /// </summary>
    private float InitialRadius;
    /// <summary>
    /// Handlers run by Reflect in the order they were added. AddCallbackOnReflect adds each
    /// delegate only once.
    /// </summary>
    public List<CallbackOnReflect> ReflectFuncs = new List<CallbackOnReflect>();
    private Color StunTextColor = Color.magenta;
    protected bool IsEnableScaleMotion = true;
    private List<CallbackOnZeroHP> CallbackOnZeroHPList = new List<CallbackOnZeroHP>();
    private List<CallbackOnRemoved> CallbackOnRemovedList = new List<CallbackOnRemoved>();

    // UNIT STATE INFO
    protected StatusVisualizer StatusChecker;
    /// <summary>
    /// Current combination of STATUS flags. Only AddUnitStatus and RemoveUnitState change it.
    /// </summary>
    private STATUS m_Status;
    private ResetScale ResetScaleComp;
    public int MinSortingLayer;
    public int MaxSortingLayer;

    // Logic member fields
    public Rigidbody2D rigid_body;

    protected PlayerManager.PlayerGem Gem;
    /// <summary>
    /// Number of CRegenProcess coroutines still running. The REGEN flag is cleared only when this
    /// count drops to zero, so overlapping regen effects do not end each other early.
    /// </summary>
    private int RegenCount = 0;
    /// <summary>
    /// Number of CPoisonProcess coroutines still running. It works the same way as RegenCount, but
    /// for the POISON flag.
    /// </summary>
    private int PoisonCount = 0;

    /// <summary>
    /// Static counter shared by every unit. Each initialized unit takes the next values from it, so
    /// sorting orders rise from one unit to the next.
    /// </summary>
    private static int UnitLayerIndex = 0;
    private static Color FriendDamageColor = new Color(1f, 168f / 255f, 112f / 255f);
    /// <summary>
    /// Static time of the last hit sound, shared by every unit. OnDamaged uses it to play at most
    /// one hit sound every 0.1 seconds across all units.
    /// </summary>
    private static float LastDamagedSndTime = 0f;
    /// <summary>
    /// Backing field for ReviveNow. The setter always sets it back to false.
    /// </summary>
    private bool m_ReviveNow = false;

    public bool IsGrab;
    private bool IsScaleMotion;
    /// <summary>
    /// Set at the start of Remove. It makes a second Remove call return at once and stops
    /// SetTeamLayer from changing the layer during teardown.
    /// </summary>
    private bool WillBeDestroy = false;

    #region VIRTUAL GP FIELD

    public abstract bool IsMainUnit { get; }

    public abstract string ID { get; }

    public abstract string OrgID { get; }

    public abstract UnitDescription OrgDescription { get; }

    public abstract MFDefine.PRICE_TYPE SellPriceType { get; }

    public abstract int SellPriceAmount { get; }

    public abstract MFDefine.PRICE_TYPE FinalRewardPriceType { get; }

    public abstract int FinalRewardAmount { get; }

    public abstract int RaceID { get; }

    public abstract int GemGrade { get; }

    public abstract string UnitName { get; }

    public abstract double GradeDps { get; }

    public abstract double Dps { get; }

    public abstract double Add_Dps { get; }

    public abstract double Total_Dps { get; }

    public abstract double Emitter_Dps { get; }

    public abstract float Speed_Rate { get; }

    public abstract float EvadePercent { get; }

    public abstract float Add_EvadePercent { get; }

    public abstract float Total_EvadePercent { get; }

    public abstract float IgnoreDamagePercent { get; }

    public abstract bool IsMutant { get; }

    public abstract int Level { get; }

    public abstract int GradeLevel { get; }

    public abstract double HP { get; set; }

    public abstract double Add_HP { get; }

    public abstract double MaxHP { get; }

    public abstract float HPRatio { get; }

    public abstract double HPRestorePerSecond { get; }

    public abstract float HPRestorePerfectTime { get; }

    public abstract bool IsFullHP { get; }

    public abstract bool IsDanger { get; }

    public abstract string SpriteName { get; }

    public abstract string SkillName { get; }

    public abstract float TotalCriticalPercent { get; }

    public abstract float CriticalDamagePercent { get; }

    public abstract Color InitialColor { get; }

    public abstract Color StunColor { get; }

    public abstract Color HalfHPColor { get; }

    public abstract Color LowHPColor { get; }

    public abstract Color DeadColor { get; }

    public abstract bool IsCopy { get; }

    public abstract int Exp { get; }

    public abstract int NextExp { get; }

    public abstract float ExpRatio { get; }

    protected abstract List<EmitterBase> CreateEmitterComponent();

    public abstract bool IsEnablePicking();

    public abstract bool IsEnableBeTarget();

    public abstract bool IsEnableAttack();

    #endregion

    #region PUBLIC FIELD

    public string GradeName
    {
        get
        {
            // Maps the numeric GradeLevel onto UNIT_GRADE and returns the translated name. A level
            // outside D to SS gives an empty string.
            switch ((MFDefine.UNIT_GRADE) GradeLevel)
            {
                case MFDefine.UNIT_GRADE.D: return MFUtil.Translation(MFDefine.DGradeName);
                case MFDefine.UNIT_GRADE.C: return MFUtil.Translation(MFDefine.CGradeName);
                case MFDefine.UNIT_GRADE.B: return MFUtil.Translation(MFDefine.BGradeName);
                case MFDefine.UNIT_GRADE.A: return MFUtil.Translation(MFDefine.AGradeName);
                case MFDefine.UNIT_GRADE.S: return MFUtil.Translation(MFDefine.SGradeName);
                case MFDefine.UNIT_GRADE.SS: return MFUtil.Translation(MFDefine.SSGradeName);
            }
            return string.Empty;
        }
    }

    public Color GradeColor
    {
        get
        {
            // Uses the same mapping as GradeName. A level that matches no grade gives white.
            switch ((MFDefine.UNIT_GRADE) GradeLevel)
            {
                case MFDefine.UNIT_GRADE.D: return MFDefine.DGradeColor;
                case MFDefine.UNIT_GRADE.C: return MFDefine.CGradeColor;
                case MFDefine.UNIT_GRADE.B: return MFDefine.BGradeColor;
                case MFDefine.UNIT_GRADE.A: return MFDefine.AGradeColor;
                case MFDefine.UNIT_GRADE.S: return MFDefine.SGradeColor;
                case MFDefine.UNIT_GRADE.SS: return MFDefine.SSGradeColor;
            }
            return Color.white;
        }
    }

    public MFDefine.RACE_TYPE RaceType { get { return (MFDefine.RACE_TYPE) RaceID; } }

    public MFDefine.RACE_TYPE GemRaceType
    {
        get
        {
            // With no Description there is no data row to read, so the property reports INVALID
            // rather than reading through null.
            if (Description == null)
                return MFDefine.RACE_TYPE.INVALID;
            else
                return (MFDefine.RACE_TYPE) Description.UnitDataRow._gemrace;
        }
    }

    public string Translated_SkillName { get { return SkillName; } }

    public int EmitterCount { get { return LogicEmitters.Count; } }

    public Vector3 UnitScale { get { return Vector3.one * InitialRadius; } }

    public STATUS Status { get { return m_Status; } }

    public bool IsStun { get { return IsUnitState(STATUS.STUN); } }

    /// <summary>
    /// Capture is blocked when any one of STUN, TAKEN and HIDE is set.
    /// </summary>
    public bool IsEnableCapture { get { return !IsUnitState(STATUS.STUN) && !IsUnitState(STATUS.TAKEN) && !IsUnitState(STATUS.HIDE) && !IsMainUnit; } }

    public bool IsSpawned { get { return IsUnitState(STATUS.SPAWNED); } }

    public bool IsHide { get { return IsUnitState(STATUS.HIDE); } }

    public bool IsHit
    {
        get
        {
            // Enemies never evade. For other teams, a roll of 0 to 100 must reach
            // Total_EvadePercent. With 25 percent evasion, about three hits in four land.
            if (Team == MFDefine.TEAM.ENEMY) return true;
            return UnityEngine.Random.Range(0f, 100f) >= Total_EvadePercent;
        }
    }

    public bool IsIgnoreDamaged
    {
        get
        {
            // Enemies never ignore damage. For others, a roll below IgnoreDamagePercent ignores
            // the hit, so 10 gives about one chance in ten.
            if (Team == MFDefine.TEAM.ENEMY) return false;
            return UnityEngine.Random.Range(0f, 100f) < IgnoreDamagePercent;
        }
    }

    public bool IsDead { get { return IsUnitState(STATUS.DEAD); } }

    public bool IsUnitState(STATUS status)
    {
        // True only when every bit in the argument is set. A combined mask such as STUN | HIDE
        // needs both, and NONE (0) always passes.
        if ((m_Status & status) == status) return true;
        return false;
    }

    public void AddUnitStatus(STATUS status)
    {
        // Every flag change re-runs SetTeamLayer, so the physics layer follows states such as DEAD
        // straight away.
        m_Status |= status;
        SetTeamLayer();
    }

    public void RemoveUnitState(STATUS status)
    {
        m_Status &= ~status;
        SetTeamLayer();
    }

    /// <summary>
    /// Picks the GameObject layer from the state. A grabbed unit gets layer 12 first, ahead of
    /// every other case. Otherwise a dead unit gets layer 19, a friend gets 8 and an enemy gets 14.
    /// Any other team keeps its current layer.
    /// </summary>
    private void SetTeamLayer()
    {
        if (WillBeDestroy) return;
        if (gameObject == null) return;
        if (IsGrab)
        {
            gameObject.layer = 12;
        }
        else
        {
            if (IsDead)
            {
                gameObject.layer = 19;
                return;
            }

            switch (Team)
            {
                case MFDefine.TEAM.FRIEND: gameObject.layer = 8; break;
                case MFDefine.TEAM.ENEMY: gameObject.layer = 14; break;
            }
        }
    }

    #endregion

    /// <summary>
    /// Sets up the unit in order. It fetches components, then assigns sorting orders from the
    /// shared counter, then adds the movement component and creates the emitters. For friends, it
    /// then adds status UI, HP regeneration and collection tracking.
    /// </summary>
    protected void Initialize(MFDefine.TEAM team)
    {
        rigid_body = GetComponent<Rigidbody2D>();
        transform.rotation = Quaternion.identity;

        Team = team;

        SetTeamLayer();
        ResetColor();

        ResetScaleComp = gameObject.GetComponent<ResetScale>();
        // Emitters attach to this child when it exists. Without it, the unit's own transform
        // stands in, so EmitterSocket is never null after this point.
        EmitterSocket = transform.FindChild("EmitterSocket");
        if (EmitterSocket == null) EmitterSocket = transform;

        UnitCollider = GetComponent<CircleCollider2D>();
        InitialRadius = UnitCollider.radius;

        RootRenderer = GetComponent<SpriteRenderer>();

        WingRenderers = GetComponentsInChildren<SpriteRenderer>().ToList();
        UnitRenderers.Add(RootRenderer);
        UnitRenderers.AddRange(WingRenderers);

        // Sorting orders come from the shared static counter. For example, if the counter is at 5,
        // a friendly non-main unit with two wing renderers gets root 6 and wings 7 and 8. That
        // gives MinSortingLayer 6 and MaxSortingLayer 8.
        MinSortingLayer = ++UnitLayerIndex;

        if (Team == MFDefine.TEAM.FRIEND)
        {
            transform.localScale = transform.localScale;

            // The main unit sorts from its own base of 9000 rather than the shared counter. Its
            // root gets 9000 and its wings get 9002, 9003 and so on, because sort_layer is
            // post-incremented and then pre-incremented.
            int sort_layer = 9000;
            if (IsMainUnit)
            {
                RootRenderer.sortingOrder = sort_layer++;
                RootRenderer.sortingLayerName = "Unit";
            }
            else
            {
                RootRenderer.sortingOrder = UnitLayerIndex;
                RootRenderer.sortingLayerName = "Unit";
            }

            foreach (var renderer in WingRenderers)
            {
                if (IsMainUnit)
                {
                    renderer.sortingLayerName = "Unit";
                    renderer.sortingOrder = ++sort_layer;
                }
                else
                {
                    renderer.sortingLayerName = "Unit";
                    renderer.sortingOrder = ++UnitLayerIndex;
                }
            }
        }
        else if (Team == MFDefine.TEAM.ENEMY)
        {
            // Enemy colliders become triggers. Enemies take no renderer sorting changes here, so
            // their MaxSortingLayer equals MinSortingLayer.
            UnitCollider.isTrigger = true;
        }
        MaxSortingLayer = UnitLayerIndex;

        WingTweens = GetComponentsInChildren<TweenRotation>();
        // Only the first tween's duration is kept as the base for every wing tween.
        if (WingTweens.Length > 0) InitialWingDuration = WingTweens[0].duration;

        // The main unit moves within a range of 1 around the hero spawn point, using MoveFixed.
        // Enemies use MoveFixed in enemy mode. Other friends use MoveDrag and start at a random
        // spawn position.
        if (IsMainUnit)
        {
            LogicTranslation = gameObject.AddComponent<MoveFixed>();
            LogicTranslation.Initialize();

            var _fixed = LogicTranslation as MoveFixed;
            _fixed.SetFixedPosition(BackgroundManager.instance.GetHeroSpawnPoint());
            _fixed.SetMoveRange(1f);
            _fixed.SetMoveSpeed(0.15f);
        }
        else
        {
            if (Team == MFDefine.TEAM.ENEMY)
            {
                LogicTranslation = gameObject.AddComponent<MoveFixed>();
                LogicTranslation.Initialize();

                var _fixed = LogicTranslation as MoveFixed;
                _fixed.SetEnemyMoving();
            }
            else
            {
                LogicTranslation = gameObject.AddComponent<MoveDrag>();
                LogicTranslation.Initialize();

                transform.position = BackgroundManager.instance.GetRandomSpawnArea();
            }
        }

        // Runs after LogicTranslation and EmitterSocket are set, so the subclass's emitter factory
        // can parent new emitters to the socket.
        LogicEmitters = CreateEmitterComponent();

        if (Team == MFDefine.TEAM.FRIEND)
        {
            var status_visualizer_tf = transform.FindChild("ObjectUI/StatusVisualizer");
            // A new visualizer is created only when the unit has no such child already.
            if (status_visualizer_tf == null)
            {
                var status_visualizer = ResourceLoader.QuickInstantiate("ObjectUI/StatusVisualizer");
                StatusChecker = status_visualizer.GetComponent<StatusVisualizer>();
                StatusChecker.Initialize(this);
            }
            // Only friends regenerate HP. The coroutine runs until the component is destroyed.
            StartCoroutine(RestoreHP());

            // Records the OrgID once per player, so repeated spawns of the same unit add no
            // duplicates.
            if (PlayerManager.PlayerAsset.CollectedUnitOrgIDs.Contains(OrgID) == false)
            {
                PlayerManager.PlayerAsset.CollectedUnitOrgIDs.Add(OrgID);
            }
        }

        RefreshSocketGem();
    }

    /// <summary>
    /// Looks up the first player gem whose UnitOrgID matches this unit and refreshes its
    /// description. Gem stays null when none matches, and non-friends keep their current value.
    /// </summary>
    public void RefreshSocketGem()
    {
        if (Team != MFDefine.TEAM.FRIEND) return;

        Gem = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == OrgID);
        if (Gem != null) Gem.RefreshDescription();
    }

    public void ResetScale()
    {
        if (ResetScaleComp == null)
        {
            Debug.LogError("ResetScale Component is null.");
            return;
        }

        ResetScaleComp.Reset();
    }

    /// <summary>
    /// Falls back to the current local scale, after logging an error, when the ResetScale component
    /// is missing.
    /// </summary>
    public Vector3 OrgScale()
    {
        if (ResetScaleComp == null)
        {
            Debug.LogError("ResetScale Component is null.");
            return transform.localScale;
        }

        return ResetScaleComp.OrgScale;
    }

    public void SetSortingLayer(string sorting_layer_name)
    {
        UnitRenderers.ForEach(e => e.sortingLayerName = sorting_layer_name);
    }

    /// <summary>
    /// Every 10 to 30 seconds, picks a random wing speed from 2 to 4. It skips the change while the
    /// unit is grabbed.
    /// </summary>
    private IEnumerator IdleWingSpeedChanger()
    {
        while (true)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(10f, 30f));

            if (IsGrab == true) continue;

            SetWingSpeed(UnityEngine.Random.Range(2f, 4f));
        }
    }

    /// <summary>
    /// Each tick adds HPRestorePerSecond × interval × multiplier, then toggles LOW_HP around 30
    /// percent of MaxHP. With MaxHP 1000, HP 250 sets LOW_HP and HP 300 clears it.
    /// </summary>
    private IEnumerator RestoreHP()
    {
        float elapsed = 0f;
        while (true)
        {
            yield return new WaitForSeconds(HPRestoreInterval);

            HP += HPRestorePerSecond * HPRestoreInterval * HPRestoreMult;

            elapsed += HPRestoreInterval;

            if (IsUnitState(STATUS.LOW_HP))
            {
                if (HP >= MaxHP * 0.3f)
                    RemoveUnitState(STATUS.LOW_HP);
            }
            else
            {
                if (HP < MaxHP * 0.3f)
                    AddUnitStatus(STATUS.LOW_HP);
            }

            // Uses a strict greater-than. With a one-second interval, elapsed counts 1, 2, 3, 4,
            // so the colour refreshes every fourth tick.
            if (elapsed > 3f)
            {
                RefreshColor();
                elapsed = 0f;
            }
        }
    }

    /// <summary>
    /// Builds one emitter per projectile ID in list order. IDs with no table row or no emitter
    /// prefab are skipped, so the result can be shorter than the input.
    /// </summary>
    public List<EmitterBase> CreateEmitterComponent(List<string> projectile_ids)
    {
        List<EmitterBase> ret = new List<EmitterBase>();
        foreach (string id in projectile_ids)
        {
            var emitter = CreateEmitterComponent(id);
            if (emitter == null)
            {
                continue;
            }
            ret.Add(emitter);
        }
        return ret;
    }

    public EmitterBase CreateEmitterComponent(string projectile_id)
    {
        var pj_row = MFProjectile.Instance.GetRow(projectile_id);
        if (pj_row == null) return null;

        return CreateEmitterComponent(pj_row);
    }

    public EmitterBase CreateEmitterComponent(MFProjectileRow pj_row)
    {
        // The prefab path comes from the row's _emitter column under "Emitter/". A missing prefab
        // logs an error and returns null.
        var emitter_go = ResourceLoader.QuickInstantiate("Emitter/" + pj_row._emitter);
        if (emitter_go == null)
        {
            Debug.LogError("Projectile emitter is invalid : " + pj_row._emitter);
            return null;
        }

        var emitter_component = emitter_go.GetComponent<EmitterBase>();
        emitter_component.Initialize(this, pj_row);

        // Emitters that do not ask for the socket attach to the unit root. The local transform is
        // then reset so the emitter sits exactly on its parent.
        if (EmitterSocket == null || emitter_component.IsAttachedOnSocket == false)
            emitter_go.transform.parent = transform;
        else
            emitter_go.transform.parent = EmitterSocket;

        emitter_go.transform.localPosition = Vector3.zero;
        emitter_go.transform.localRotation = Quaternion.identity;
        emitter_go.transform.localScale = Vector3.one;

        return emitter_component;
    }

    /// <summary>
    /// Forwards the same count and delay to each emitter in LogicEmitters.
    /// </summary>
    public void FireNow(int fire_count = 1, float fire_delay = 0f)
    {
        foreach (var emitter in LogicEmitters)
        {
            emitter.FireNow(fire_count, fire_delay);
        }
    }

    public void AddEventOnWingSpeedChanged(_CallbackOnWingSpeedChanged func)
    {
        if (func == null) return;
        EventOnWingSpeedChanged += func;
    }

    public void RemoveEventOnWingSpeedChanged(_CallbackOnWingSpeedChanged func)
    {
        if (func == null) return;
        EventOnWingSpeedChanged -= func;
    }

    public void SetWingSpeed(float mult)
    {
        // 이 유닛은 날개 비행 속도 변경을 허가 하지 않음
        if (OrgDescription != null && OrgDescription.UnitDataRow._allowwingspeed == false) return;

        // The event gets the raw multiplier. The tweens get a duration instead: with a base of 1
        // second, a multiplier of 2 gives 0.5 seconds, and 0.01 gives 100 seconds, which almost
        // freezes the wings.
        WingSpeed = mult;
        if (EventOnWingSpeedChanged != null) EventOnWingSpeedChanged(mult);
        if (WingTweens != null)
        {
            mult = InitialWingDuration / mult;
            for (int i = 0; i < WingTweens.Length; ++i)
            {
                if (WingTweens[i] == null) continue;
                WingTweens[i].duration = mult;
            }
        }
    }

    public void SetColor(Color col)
    {
        // Keeps an active fade. A colour passed in while CurrentAlpha is 0.5 is drawn at alpha
        // 0.5.
        if (CurrentAlpha < 1f)
            col.a = CurrentAlpha;

        foreach (var renderer in UnitRenderers)
        {
            if (renderer == null) continue;
            renderer.color = col;
        }
        CurrentColor = col;
    }

    public void ResetColor()
    {
        Color set_color = InitialColor;
        if (CurrentAlpha < 1f)
            set_color.a = CurrentAlpha;

        // Copies are drawn black whatever InitialColor says.
        if (IsCopy == true)
            set_color = Color.black;

        foreach (var renderer in UnitRenderers)
        {
            if (renderer == null) continue;
            renderer.color = set_color;
        }
        CurrentColor = set_color;
    }

    /// <summary>
    /// Changes only the alpha of each renderer and keeps its RGB. It stores the value so later
    /// colour calls keep the fade.
    /// </summary>
    public void SetAlpha(float alpha)
    {
        foreach (var renderer in UnitRenderers)
        {
            if (renderer == null) continue;
            Color col = renderer.color;
            col.a = alpha;
            renderer.color = col;
        }
        CurrentAlpha = alpha;
    }

    public MFDefine.TEAM GetOpponentSide()
    {
        // Teams other than FRIEND and ENEMY have no opponent and get INVALID.
        switch (Team)
        {
            case MFDefine.TEAM.FRIEND: return MFDefine.TEAM.ENEMY;
            case MFDefine.TEAM.ENEMY: return MFDefine.TEAM.FRIEND;
        }
        return MFDefine.TEAM.INVALID;
    }

    public void Damaged(double power, Vector3 hit_point, UnitBase Opponent = null, bool is_critical = false)
    {
        // Outside battle mode, and while UNBEATABLE, no damage, text, sound or scale pulse
        // happens.
        if (!GameManager.instance.IsBattleMode)
            return;

        if (IsUnitState(STATUS.UNBEATABLE)) return;

        OnDamaged(power, hit_point, Opponent, is_critical);
    }

    protected virtual void OnDamaged(double power, Vector3 hit_point, UnitBase Opponent, bool is_critical)
    {
        // AddDamagePercent is the damaged unit's own modifier. With a power of 100 and 20 percent,
        // HP falls by 120, and the text shows 120.
        power += AddDamagePercent * 0.01f * power;

        HP -= power;
        // Enemy text rises one unit above the hit point. Critical hits show large red text,
        // friends get FriendDamageColor, and enemies get small white text.
        Vector3 offset_upper = Team == MFDefine.TEAM.FRIEND ? Vector3.zero : Vector3.up;
        MFUtil.ShowText(MFUtil.GetFloatString(power),
            is_critical ? Color.red : Team == MFDefine.TEAM.FRIEND ? FriendDamageColor : Color.white,
            hit_point + offset_upper,
            0.1f,
            is_critical ? MFUtil.INGAME_TEXT_OPTION.BIG :
            Team == MFDefine.TEAM.FRIEND ? (MFUtil.INGAME_TEXT_OPTION.NORMAL | MFUtil.INGAME_TEXT_OPTION.PUNSH) :
            (MFUtil.INGAME_TEXT_OPTION.SMALL | MFUtil.INGAME_TEXT_OPTION.NORMAL | MFUtil.INGAME_TEXT_OPTION.PUNSH));

        if (Time.time - UnitBase.LastDamagedSndTime > 0.1f)
        {
            SoundManager.PlayHitSound();
            UnitBase.LastDamagedSndTime = Time.time;
        }

        // The hit pulse shrinks friends to 0.75. Enemies shrink to 0.75 on a critical hit and to
        // 0.85 otherwise. StartScaleMotion ignores this while another pulse is running.
        if (Team == MFDefine.TEAM.FRIEND)
            StartScaleMotion(0.13f, 0.75f);
        else
            StartScaleMotion(0.13f, is_critical ? 0.75f : 0.85f);

    }

    public void Healed(double power, Vector3 hit_point, UnitBase Opponent)
    {
        if (Team == MFDefine.TEAM.ENEMY) return;

        // This overload always shows the heal text.
        Healed(power, hit_point, Opponent, show_text: true);
    }

    public void Healed(double power, Vector3 hit_point, UnitBase Opponent, bool show_text)
    {
        if (Team == MFDefine.TEAM.ENEMY) return;

        // The absolute value means negative input still heals. Passing -50 adds 50 HP.
        power = MFMathUtil.Abs(power);
        OnHealed(power, hit_point, Opponent, show_text);
    }

    protected virtual void OnHealed(double power, Vector3 hit_point, UnitBase Opponent, bool show_text)
    {
        // Adds HP, updates the tint, shows optional green "+" text, and always spawns the heal
        // effect at the unit's position.
        HP += power;
        RefreshColor();
        if (show_text)
        {
            MFUtil.ShowText("+" + MFUtil.GetFloatString(power),
                            Color.green,
                            hit_point,
                            0f,
                            MFUtil.INGAME_TEXT_OPTION.EXPAND);
        }
        ResourceLoader.QuickInstantiate(HEAL_FX_PATH, transform.position, ResourceLoader.LOAD_OPTION.RANDOM_ROTATE);
    }

    public void SetRegenerate(float duration, double total_heal, int tick_count)
    {
        StartCoroutine(CRegenProcess(duration, total_heal, tick_count));
    }

    private IEnumerator CRegenProcess(float duration, double total_heal, int tick_count)
    {
        // The REGEN flag is set on the first tick's frame and stays set while any regen coroutine
        // is running.
        AddUnitStatus(STATUS.REGEN);
        ++RegenCount;

        double tick_heal = total_heal / tick_count;
        float step = duration / tick_count;

        int current_tick_count = 0;
        // The loop heals tick_count times. For example, total 100 over 4 ticks heals 25 four
        // times, 100 in all. A tick_count of zero divides by zero: the double gives infinity and
        // the float step does too.
        while (current_tick_count < tick_count)
        {
            Healed(tick_heal, transform.position + Vector3.up, null);
            yield return new WaitForSeconds(step);
            ++current_tick_count;
        }

        // Clamping to zero keeps the count from going negative, so the next regen starts from a
        // clean count.
        --RegenCount;
        if (RegenCount <= 0)
        {
            RegenCount = 0;
            RemoveUnitState(STATUS.REGEN);
        }
    }

    public void SetPoison(float duration, double total_damage, int tick_count)
    {
        StartCoroutine(CPoisonProcess(duration, total_damage, tick_count));
    }

    private IEnumerator CPoisonProcess(float duration, double total_damage, int tick_count)
    {
        AddUnitStatus(STATUS.POISON);
        ++PoisonCount;

        double tick_damage = total_damage / tick_count;
        float step = duration / tick_count;

        int current_tick_count = 0;
        // As with regen, this runs tick_count times, so the damage dealt is total_damage. Each
        // tick goes through Damaged, so it is skipped outside battle mode or while UNBEATABLE,
        // and AddDamagePercent is applied to it.
        while (current_tick_count < tick_count)
        {
            // Removing POISON from outside stops every running poison coroutine at its next tick,
            // because each one checks the shared flag.
            if (IsUnitState(STATUS.POISON) == false)
                break;

            // Passes the unit itself as the opponent, so poison damage counts as coming from the
            // poisoned unit.
            Damaged(tick_damage, transform.position + Vector3.up, this, false);
            yield return new WaitForSeconds(step);
            ++current_tick_count;
        }

        --PoisonCount;
        if (PoisonCount <= 0)
        {
            PoisonCount = 0;
            RemoveUnitState(STATUS.POISON);
        }
    }

    /// <summary>
    /// Runs the subclass hook first, then the registered callbacks.
    /// </summary>
    public void Reflect(Vector3 hit_point)
    {
        OnReflected(hit_point);
        ReflectFuncs.ForEach(e => e());
    }

    public void AddCallbackOnReflect(CallbackOnReflect func)
    {
        if (ReflectFuncs.Exists(e => e == func) == false)
            ReflectFuncs.Add(func);
    }

    public void RemoveCallbackOnReflect(CallbackOnReflect func)
    {
        ReflectFuncs.Remove(func);
    }

    protected virtual void OnReflected(Vector3 hit_point)
    {
    }

    protected void RefreshColor()
    {
        // Enemies keep their tint. For others, DEAD takes priority over STUN, and with neither the
        // base colour returns.
        if (Team == MFDefine.TEAM.ENEMY) return;

        if (IsDead)
        {
            SetColor(DeadColor);
        }
        else
        {
            if (IsStun)
                SetColor(StunColor);
            else
                ResetColor();
        }
    }

    public void Stun(float duration)
    {
        OnStun(duration);
    }

    public void Dead()
    {
        OnDead();
    }

    protected virtual void OnDead()
    {
        // A dead unit cannot die again, so the text, the manager notice and the rest run only once
        // per death.
        if (IsDead) return;

        MFUtil.ShowText(MFUtil.Translation(DeadString), DeadColor, transform.position + Vector3.up * 0.5f, 0f, MFUtil.INGAME_TEXT_OPTION.STATUS, this, STATUS.DEAD);
        AddUnitStatus(STATUS.DEAD);
        // A multiplier of 0.01 stretches the wing tweens a hundredfold, so the wings almost stop.
        SetWingSpeed(0.01f);
        SetEnableFire(false);
        RefreshColor();
        SetGrab(false, false);

        // Regen ticks keep running but add nothing until Revive restores the multiplier.
        HPRestoreMult = 0f;

        // The pending stun restore is stopped. Otherwise it would later turn firing and wing speed
        // back on for a dead unit. Stopping by name works because OnStun starts CRestoreStun by
        // name.
        if (IsStun)
        {
            RemoveUnitState(STATUS.STUN);
            StopCoroutine("CRestoreStun");
        }

        UnitManager.instance.OnUnitDead(this);
    }

    protected virtual void OnStun(float duration)
    {
        // A unit already stunned is not stunned again, so a second stun does not lengthen the
        // first.
        if (IsDead || IsStun) return;

        MFUtil.ShowText(MFUtil.Translation(StunString), StunColor, transform.position + Vector3.up * 0.5f, 0f, MFUtil.INGAME_TEXT_OPTION.MORE_EXPAND, this, STATUS.STUN);
        AddUnitStatus(STATUS.STUN);
        SetWingSpeed(0.01f);
        SetEnableFire(false);
        RefreshColor();
        SetGrab(false, false);

        // Restarting by name lets this call and OnDead cancel the pending restore with
        // StopCoroutine("CRestoreStun").
        StopCoroutine("CRestoreStun");
        StartCoroutine("CRestoreStun", duration);
    }

    /// <summary>
    /// Clears death only if set, then refills HP, resets regeneration and notifies the manager. The
    /// heal effect plays only when HP actually rose, so reviving a full-HP unit shows none.
    /// </summary>
    public void Revive()
    {
        if (IsUnitState(STATUS.DEAD))
        {
            RemoveUnitState(STATUS.DEAD);
            SetWingSpeed(1f);
            SetEnableFire(true);
        }

        HPRestoreMult = 1f;
        HPRestoreInterval = 1f;

        double prev_hp = HP;
        HP = MaxHP;
        if (prev_hp < HP)
        {
            ResourceLoader.QuickInstantiate(HEAL_FX_PATH, transform.position, ResourceLoader.LOAD_OPTION.RANDOM_ROTATE);
        }
        RefreshColor();

        UnitManager.instance.OnUnitRevive(this);
    }

    /// <summary>
    /// Works as a one-shot trigger. Assigning true calls Revive, and the stored value always goes
    /// back to false, so reading it returns false.
    /// </summary>
    public bool ReviveNow
    {
        get { return m_ReviveNow; }
        set
        {
            if (value == true)
                Revive();

            m_ReviveNow = false;
        }
    }

    /// <summary>
    /// After the delay, undoes the stun. It sets wing speed to 1, not to the speed the unit had
    /// before.
    /// </summary>
    private IEnumerator CRestoreStun(float delay)
    {
        yield return new WaitForSeconds(delay);
        RemoveUnitState(STATUS.STUN);
        SetWingSpeed(1f);
        SetEnableFire(true);
        RefreshColor();
    }

    protected void RestoreHPPerfect()
    {
        HP = MaxHP;
        RefreshColor();
    }

    public void SetEnableFire(bool is_enable)
    {
        for (int i = 0; i < LogicEmitters.Count; ++i)
        {
            EmitterBase emitter = LogicEmitters[i];
            if (emitter == null) continue;
            emitter.SetEnableEmit(is_enable);
        }
    }

    /// <summary>
    /// When picking is disabled, a friend's release is still passed to the movement component so it
    /// lets go, and nothing else changes. EventOnGrabChanged fires only when the grab state
    /// actually changes.
    /// </summary>
    public void SetGrab(bool is_grab, bool is_multi_selected = false)
    {
        if (IsEnablePicking() == false)
        {
            if (Team == MFDefine.TEAM.FRIEND && is_grab == false && LogicTranslation != null)
            {
                LogicTranslation.SetGrab(is_grab, is_multi_selected);
            }
            return;
        }

        if (IsGrab != is_grab && EventOnGrabChanged != null) EventOnGrabChanged(is_grab);

        IsGrab = is_grab;
        // Grabbing pulses the unit up to 1.2 times its scale over 0.35 seconds.
        if (is_grab == true) StartScaleMotion(0.35f, 1.2f);

        if (LogicTranslation != null)
        {
            LogicTranslation.SetGrab(is_grab, is_multi_selected);
        }

        // Friends move to layer 12 while held. On release, SetTeamLayer picks the dead or team
        // layer again.
        if (Team == MFDefine.TEAM.FRIEND)
        {
            if (is_grab)
            {
                gameObject.layer = 12;
            }
            else
            {
                SetTeamLayer();
            }
        }
    }

    public void StartScaleMotion(float duration, float dest_scale)
    {
        // Only one pulse runs at a time. Later requests are dropped, so each pulse starts from the
        // real resting scale.
        if (IsScaleMotion || IsEnableScaleMotion == false) return;

        StartCoroutine(CScaleMotion(duration, dest_scale));
    }

    /// <summary>
    /// Moves to dest_scale during the first half of the duration and back during the second. With
    /// 0.13 seconds and 0.75, the unit is at 0.75 times its scale at 0.065 seconds. The loop ends
    /// by snapping to the saved scale and resetting rotation.
    /// </summary>
    private IEnumerator CScaleMotion(float duration, float dest_scale)
    {
        IsScaleMotion = true;
        float hit_time = duration;
        float elapsed_time = 0f;
        Vector3 org_scl = transform.localScale;
        Vector3 dest_scl = transform.localScale * dest_scale;
        while (elapsed_time < hit_time)
        {
            elapsed_time += Time.smoothDeltaTime;
            bool shrink = elapsed_time < hit_time * 0.5f;
            float ratio = elapsed_time / hit_time;
            if (shrink)
                transform.localScale = Vector3.Lerp(org_scl, dest_scl, ratio * 2f);
            else
                transform.localScale = Vector3.Lerp(dest_scl, org_scl, (ratio - 0.5f) * 2f);

            yield return 0;
        }
        transform.localScale = org_scl;
        transform.rotation = Quaternion.identity;
        IsScaleMotion = false;
    }

    public bool SellUnit()
    {
        // Copies pay nothing but are still removed. Gold and soul stones are spread at the unit's
        // position, and jewels go straight to the player.
        if (IsCopy == false)
        {
            switch (SellPriceType)
            {
                case MFDefine.PRICE_TYPE.GOLD:
                    StageManager.instance.SpreadCoinReward(SellPriceAmount, transform.position);
                    break;
                case MFDefine.PRICE_TYPE.JEWEL:
                    PlayerManager.GiveJewel(SellPriceAmount);
                    break;
                case MFDefine.PRICE_TYPE.SOUL_STONE:
                    StageManager.instance.SpreadSoulStoneReward(SellPriceAmount, transform.position);
                    break;
                // An unknown price type logs an error and returns false without removing the unit.
                default:
                    Debug.LogError("SellPriceType is invalid : " + ID + " => " + SellPriceType);
                    return false;
            }
        }
        Remove();
        return true;
    }

    /// <summary>
    /// Adds each receiver only once. OnZeroHP calls them in the order they were added.
    /// </summary>
    public void AddEventOnZeroHP(CallbackOnZeroHP recv)
    {
        if (CallbackOnZeroHPList.Contains(recv))
            return;

        CallbackOnZeroHPList.Add(recv);
    }

    protected virtual void OnZeroHP()
    {
        CallbackOnZeroHPList.ForEach(e => e(this));
    }

    protected virtual void OnHalfHP()
    {

    }

    protected virtual void OnDangerHP()
    {

    }

    /// <summary>
    /// Adds each receiver only once. Remove calls them after OnRemove.
    /// </summary>
    public void AddEventOnRemoved(CallbackOnRemoved recv)
    {
        if (CallbackOnRemovedList.Contains(recv))
            return;

        CallbackOnRemovedList.Add(recv);
    }

    /// <summary>
    /// Tears down in order. It calls the subclass hook and removal callbacks, resets tint, alpha
    /// and wing speed, leaves the manager's list, and destroys emitters, skills and movement. It
    /// then hands off the status UI and finally the component and its object.
    /// </summary>
    public void Remove()
    {
        if (WillBeDestroy) return;
        WillBeDestroy = true;

        OnRemove();
        CallbackOnRemovedList.ForEach(e => e(this));
        // CurrentAlpha is reset first, so the SetColor call below draws plain opaque white.
        CurrentAlpha = 1f;
        SetColor(Color.white);
        SetWingSpeed(1f);
        UnitManager.instance.RemoveFromList(this);

        for (int i = 0; i < LogicEmitters.Count; i++)
        {
            EmitterBase emitter = LogicEmitters[i];
            if (emitter != null && emitter.gameObject != null) Destroy(emitter.gameObject);
        }

        for (int i = 0; i < LogicSkills.Count; i++)
        {
            if (LogicSkills[i] != null)
            {
                // Skills get PrepareDestroy before their components are destroyed.
                LogicSkills[i].PrepareDestroy();
                Destroy(LogicSkills[i]);
            }
            else
            {
                Destroy(LogicSkills[i]);
            }
        }

        if (LogicTranslation != null)
        {
            Destroy(LogicTranslation);
            LogicTranslation = null;
        }

        if (StatusChecker != null)
        {
            GameObject status_visualizer = StatusChecker.gameObject;
            // The visualizer is detached first, so it is handled on its own, apart from the unit's
            // object.
            status_visualizer.transform.parent = null;
            ResourceLoader.RemoveAsCaching(status_visualizer);
        }

        // Unity's Destroy is deferred to the end of the frame, so the lines below still run.
        Destroy(this);

        // The main unit's object is destroyed outright. Every other unit object goes to
        // ResourceLoader.RemoveAsCaching.
        if (IsMainUnit)
        {
            Destroy(gameObject);
        }
        else
        {
            ResourceLoader.RemoveAsCaching(gameObject);
        }
    }

    protected virtual void OnRemove()
    {

    }
}

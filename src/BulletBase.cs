/*
 * Abstract base for pooled projectiles. Initialize sets owner, team, power, speed and spin from
 * the emitter and fire socket, then hands over to the subclass through OnFired. Each Update ages
 * the bullet toward LifeTime. Each FixedUpdate applies the team's time scale, spins the bullet by
 * DegreePerSec and defers to OnFixedUpdate. Trigger contacts are routed by layer and team to the
 * subclass hit hooks, which usually call DamageToOpponent; that method resolves barriers,
 * reflection, evasion and resistance before dealing damage. Remove stops coroutines, resets the
 * fields and returns the object to ResourceLoader's cache, so a reused bullet must go through
 * Initialize again.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public abstract class BulletBase : MonoBehaviour {
	/// <summary>
	/// Seconds since launch or the last reset, advanced with unscaled smoothDeltaTime even while
	/// not fired; once it reaches LifeTime, OnLifeTimeEnded is called every frame until the
	/// subclass removes the bullet.
	/// </summary>
	protected float ElapsedLifeTime;
	/// <summary>
	/// Directional and wave bullets clamp their accumulated extra speed to this, so their top speed
	/// is Speed plus 8.
	/// </summary>
	protected const float MaxAcceleration = 8f;
	public float LifeTime = 5.0f;
	public float TrailInterval = 0.5f;
	public bool IsPhysicalDamage = true;
	public bool IgnoreBarrier = false;
	public bool RemoveOnHit = true;
	public bool RemoveOnScreenSide = true;
	public bool UseHitCameraShake = false;
	public Vector2 CameraShakePowerRange = new Vector2(0.1f, 0.15f);
	public bool BounceOnHit = false;
	[HideInInspector]
	protected MFDefine.TEAM Team;
	protected bool IsFired;
	protected Transform FireSocket;
	public string TrailFXPath = string.Empty;
	public string HitFXPath = string.Empty;
	public Vector2 SpeedRange = new Vector2(5f, 6f);
	public Vector2 AccelerationRange = new Vector2(0.1f, 0.2f);
	public bool IsDirectionalTrail = false;
	/// <summary>
	/// Re-rolled from SpeedRange in Initialize and reset to 3 when the bullet is removed.
	/// </summary>
	protected float Speed = 3f;
	protected float Acceleration = 0.2f;
	[HideInInspector]
	public double Power;
	/// <summary>
	/// Captured in Awake; Initialize flips its sign at random, and InitVariables restores the
	/// captured value.
	/// </summary>
	public float DegreePerSec = 0;
	private UnitBase m_Owner;
	protected bool IsFalling = false;
	protected bool DontSearchTarget = false;
	public int StunPercent = 0;
	public int StunDuration = 0;
	private bool IsRecursiveTrail = false;
	protected EmitterBase Emitter;
	/// <summary>
	/// Setting the owner also copies its team and level; a null owner gives team INVALID and level
	/// 1.
	/// </summary>
	protected UnitBase Owner {
		get { return m_Owner; }
		set {
			m_Owner = value;
			if (m_Owner != null)
			{
				Team = m_Owner.Team;
				OwnerLevel = m_Owner.Level;
			}
			else
			{
				Team = MFDefine.TEAM.INVALID;
				OwnerLevel = 1;
			}
		}
	}
	/// <summary>
	/// Per-side multipliers read on every physics step; a value at or below 0.2 makes that side's
	/// fired bullets drop.
	/// </summary>
	public static float FriendTimeScale = 1f;
	public static float EnemyTimeScale = 1f;

	/// <summary>
	/// When nothing is cached, looks up a target from the owner's opposing side and caches it,
	/// unless DontSearchTarget is set; the cached unit stays until ChangeTarget, SetOpponent, a
	/// reflection or removal clears it.
	/// </summary>
	public UnitBase Opponent {
		get {
			if (DontSearchTarget)
				return m_Opponent;

			if (m_Opponent == null)
			{
				if (Owner == null)
					return null;

				m_Opponent = UnitManager.instance.GetTargetUnitBySide(Owner.GetOpponentSide());
			}
			return m_Opponent;
		}
	}

	protected float HitDistance = 0.7f;
	private UnitBase m_Opponent;
	protected int OwnerLevel = 1;
	protected abstract void OnFired();
	protected abstract void OnLifeTimeEnded();
	protected abstract void OnFixedUpdate();
	protected abstract void OnReflection(int reflection_count);
	protected abstract void OnHitWithFriend(Collider2D col);
	protected abstract void OnHitWithEnemy(Collider2D col);
	protected abstract void OnInitVariables();
	private float InitialDegreePerSec = 0;
	private float InitialLifeTime = 0;
	private float ErrorAngle = 0f;
	private float CriticalPercent = 0f;
	private float CriticalDamagePercent = 0f;
	private bool ErrorAngleInitialized = false;
	private int ReflectionCount = 0;
	
	protected Vector3 Direction {
		get {
			return transform.up;
		}
	}

	/// <summary>
	/// Unit vector toward the opponent, or the bullet's own up when there is no target or battle
	/// mode is off.
	/// </summary>
	protected Vector3 DestDirection {
		get {
			if (Opponent == null || !GameManager.instance.IsBattleMode)
				return transform.up;
			
			return (Opponent.transform.position - transform.position).normalized;
		}
	}

	/// <summary>
	/// On first read, the spread set in Initialize (the emitter's error angle times 1.5) is
	/// replaced by one random angle within plus or minus that spread, and later reads reuse it; for
	/// example, a spread of 10 gives a fixed offset between -10 and 10 degrees around
	/// DestDirection.
	/// </summary>
	protected Vector3 ErrorDestination {
		get {
			if (!ErrorAngleInitialized) {
				ErrorAngle = Random.Range(-ErrorAngle, ErrorAngle);
				ErrorAngleInitialized = true;
			}
			return (Quaternion.Euler(Vector3.forward * ErrorAngle)) * DestDirection;
		}
	}

	protected bool IsHit {
		get {
			if (Opponent == null)
				return false;

			float distance = Vector3.Distance(transform.position, Opponent.transform.position);
			
			return distance <= HitDistance;
		}
	}
	public bool ExistTrail {
		get {
			return TrailFXPath != string.Empty;
		}
	}
	protected void SpawnTrailFX (Vector3 position) {
		if (TrailFXPath == string.Empty)
			return;

		Quaternion rot = IsDirectionalTrail ? transform.rotation : Quaternion.Euler(Vector3.forward * Random.Range (0f, 360f));
		ResourceLoader.QuickInstantiate(TrailFXPath, position, rot, transform.localScale);
	}

	/// <summary>
	/// IsRecursiveTrail allows only one trail coroutine per launch; InitVariables clears it for the
	/// next use.
	/// </summary>
	protected void SpawnTrailFXRecursive () {
		if (IsRecursiveTrail || TrailFXPath == string.Empty)
			return;

		IsRecursiveTrail = true;
		StartCoroutine(CSpawnTrailRecursive());
	}

	private IEnumerator CSpawnTrailRecursive () {
		while (true) {
			// The wait is multiplied by the time scale, so a slowed bullet lays trail effects
			// closer together in time; the loop ends once the bullet starts falling.
			yield return new WaitForSeconds(TrailInterval * GetTimeScale());
			if (IsFalling)
				break;

			SpawnTrailFX(transform.position);
		}
	}

	protected void ResetLifeTime () {
		ElapsedLifeTime = 0f;
	}
	/// <summary>
	/// Also replaces LifeTime; InitVariables later restores the value captured in Awake.
	/// </summary>
	protected void ResetLifeTime (float life_time) {
		ElapsedLifeTime = 0f;
		LifeTime = life_time;
	}

	/// <summary>
	/// Snapshots the Inspector spin and life time so InitVariables can restore them when the pooled
	/// object is reused.
	/// </summary>
	void Awake () {
		rigid_body = GetComponent<Rigidbody2D>();
		InitialDegreePerSec = DegreePerSec;
		InitialLifeTime = LifeTime;
	}

	/// <summary>
	/// Adds the owner's critical chance and critical damage bonus to the emitter's values, so owner
	/// must not be null here; the bullet keeps its current LifeTime.
	/// </summary>
	public void Initialize (UnitBase owner, Transform fire_socket, EmitterBase owner_emitter, float critical_percent, float critical_damage_percent) {
		Owner = owner;
		CriticalPercent = critical_percent + Owner.TotalCriticalPercent;
		CriticalDamagePercent = critical_damage_percent + Owner.CriticalDamagePercent;
		Initialize(owner, fire_socket, owner_emitter, LifeTime);
	}

	public void Initialize(UnitBase owner, Transform fire_socket, EmitterBase owner_emitter, float life_time) {
		Owner = owner;
		LifeTime = life_time;

		ElapsedLifeTime = 0f;
		Emitter = owner_emitter;
		Power = owner_emitter.DamageAtOnce;
		ErrorAngle = owner_emitter._errorAngle * 1.5f;
		Speed = Random.Range(SpeedRange.x, SpeedRange.y);
		Acceleration = Random.Range(AccelerationRange.x, AccelerationRange.y);
		FireSocket = fire_socket;
		transform.position = FireSocket.transform.position;
		transform.rotation = FireSocket.transform.rotation;

		// A random sign means about half of all launches spin the other way.
		DegreePerSec *= Random.Range(0, 2) == 0 ? 1f : -1f;
		IsFired = true;
		// Called last so the subclass sees owner, socket, speed and transform already set.
		OnFired();
	}

	protected float GetTimeScale () {
		return m_TimeScale;
	}

	void UpdateLifeTime () {
		ElapsedLifeTime += Time.smoothDeltaTime;
		
		if (ElapsedLifeTime >= LifeTime)
		{
			OnLifeTimeEnded();
		}
	}
	private float m_TimeScale = 1f;

	void Update () {
		UpdateLifeTime();

		if (!IsFired)
			return;

		OnUpdate();
	}

	protected virtual void OnUpdate() {}

	void FixedUpdate () {
		if (IsFalling)
		{
			if (transform.position.y < -10f)
			{
				Remove();
				return;
			}
		}

		if (!IsFired)
			return;

		// Bullets with team INVALID always run at scale 1.
		m_TimeScale = Team == MFDefine.TEAM.FRIEND ?
			FriendTimeScale :
			Team == MFDefine.TEAM.ENEMY ?
			EnemyTimeScale :
			1f;

		// During its first second, a bullet of a slowed side uses 1 minus its age instead. For
		// example, with a shared scale of 0.5, a bullet aged 0.3 s runs at 0.7, and one aged 0.85
		// s gets 0.15 and drops.
		if (m_TimeScale < 1f && ElapsedLifeTime < 1f)
			m_TimeScale = 1 - ElapsedLifeTime;

		// Clearing IsFired stops flight and keeps this branch from starting the coroutine again on
		// the next step.
		if (m_TimeScale <= 0.2f) {
			IsFired = false;
			StartCoroutine("OnZeroTimeScale");
			return;
		}

		// Spin uses plain smoothDeltaTime and is not affected by the time scale.
		if (DegreePerSec != 0f)
			transform.localRotation *= Quaternion.Euler(Vector3.forward * DegreePerSec * Time.smoothDeltaTime);

		OnFixedUpdate ();
	}

	protected Rigidbody2D rigid_body;

	/// <summary>
	/// Hands the bullet over to 2D physics (gravity on, not kinematic) and knocks it roughly away
	/// from its target; FixedUpdate removes it once it falls below y -10.
	/// </summary>
	protected void PlayBounceAndGravity () {
		IsFired = false;
		rigid_body.fixedAngle = false;
		rigid_body.gravityScale = 1f;
		rigid_body.isKinematic = false;
		IsFalling = true;
		
		float way = Random.Range(0, 2) == 0 ? 1f : -1f;
		Vector3 up = Quaternion.Euler(Vector3.right * Random.Range(way * 270f, way * 360f)) * -DestDirection;
		up.z = 0;
		rigid_body.AddForceAtPosition(up * rigid_body.mass * 300f, Vector2.right * 5f + Vector2.up * 0.5f);
	}

	/// <summary>
	/// Shared across all bullets, so blocks landing at the same moment play the sound at most once
	/// per 0.05 s.
	/// </summary>
	static float LastGuardSndTime = 0f;
	/// <summary>
	/// Physical bullets bounce off and fall, with sound and camera shake; non-physical ones vanish
	/// with their hit effect.
	/// </summary>
	protected void Guard () {
		if (IsPhysicalDamage) {
			ResetLifeTime();
			PlayBounceAndGravity();

			if (Time.time - LastGuardSndTime > 0.05f) {
				ResourceLoader.QuickInstantiate("Sound/SndFX_Blocked");
				LastGuardSndTime = Time.time;
			}

			CameraController.instance.StartCameraShake(Random.Range(0.1f, 0.2f), 1, Vector3.down, Random.Range(0.05f, 0.1f));
		}
		else {
			RemoveWithHitFX();
		}
	}

	/// <summary>
	/// A random delay of up to half a second staggers when frozen bullets start to drop.
	/// </summary>
	IEnumerator OnZeroTimeScale() {
		yield return new WaitForSeconds(Random.Range(0f, 0.5f));
		
		IsFired = false;
		ResetLifeTime();
		rigid_body.fixedAngle = false;
		rigid_body.gravityScale = 1f;
		rigid_body.isKinematic = false;
		IsFalling = true;
		
		rigid_body.velocity = Vector2.up * -1f;
	}

	protected virtual void OnGuard() {
	}

	protected void ChangeTarget () {
		m_Opponent = null;
	}

	public bool SetOpponent(UnitBase unit) {
		m_Opponent = unit;

		if (m_Opponent == null)
			return false;

		return true;
	}

	/// <summary>
	/// Picks a teammate other than the owner; with none, the target is null.
	/// </summary>
	protected void ChangeTargetToFriend () {
		List<UnitBase> friends = UnitManager.instance.UnitList.Where(e => e != Owner && e.Team == Team).ToList();
		m_Opponent = friends.Count > 0 ? friends[Random.Range(0, friends.Count)] : null;
	}

	protected void ChangeTarget (GameObject go) {
		m_Opponent = go.GetComponent<UnitBase>();
	}

	/// <summary>
	/// Turns the bullet against its shooter. The blocking unit becomes Owner and so sets Team, and
	/// the target is cleared so the next Opponent read searches from the new side. ReflectionCount,
	/// which quarters later damage, is raised before the subclass hook sees it. Remaining life
	/// restarts at 90% of LifeTime.
	/// </summary>
	private void Reflection () {
		ResetLifeTime(LifeTime * 0.9f);
		Owner = Opponent;
		m_Opponent = null;
		OnReflection(++ReflectionCount);
		if (Time.time - LastBlockSndTime > 0.025f) {
			ResourceLoader.QuickInstantiate("Sound/SndFX_Blocked");
		}
		
		ResourceLoader.QuickInstantiate("Effect/Old/fx_start_dust_w", transform.position, ResourceLoader.LOAD_OPTION.RANDOM_ROTATE);
		
		// The timestamp is updated even when the sound was skipped, so reflections arriving less
		// than 0.025 s apart stay silent.
		LastBlockSndTime = Time.time;
		CameraController.instance.StartCameraShake(Random.Range(0.1f, 0.2f), 1, Vector3.down, Random.Range(0.05f, 0.1f));
	}
	
	static float LastBlockSndTime = 0f;
	static MFDefine.LANGUAGE CurrentLanguage = MFDefine.LANGUAGE.INVALID;
	static string EvadeString = string.Empty;
	static string ResistDamageString = string.Empty;
	/// <summary>
	/// Caches the translated labels and reloads them only when the active language changes.
	/// </summary>
	void CheckLanguage () {
		if (MFDefine.Language != CurrentLanguage) {
			CurrentLanguage = MFDefine.Language;
			EvadeString = MFUtil.Translation("EVADE");
			ResistDamageString  = MFUtil.Translation("RESIST");
		}
	}

	/// <summary>
	/// Checks run in this order: spawned or unbeatable targets, reflection barrier, ignore-damage
	/// state, the evasion roll, then resistance. With IgnoreBarrier, a spawned or unbeatable target
	/// returns true without taking damage. The result tells the caller whether to remove the bullet
	/// with its hit effect.
	/// </summary>
	protected bool DamageToOpponent () {
		if (IsFalling)
			return false;

		if (Opponent == null)
			return false;

		if (Opponent.IsHide)
			return false;

		if (Opponent != null) {
			if (Opponent.IsUnitState(UnitBase.STATUS.SPAWNED) || Opponent.IsUnitState(UnitBase.STATUS.UNBEATABLE)) {
				if (IgnoreBarrier)
					return true;

				Guard ();
				return false;
			}
		}
		
		if (!IgnoreBarrier) {
			if (Opponent != null && Opponent.IsUnitState(UnitBase.STATUS.REFLECTION_BARRIER)) {
				Opponent.Reflect(transform.position);
				Reflection();
				return false;
			}
			
			if (Opponent != null && Opponent.IsUnitState(UnitBase.STATUS.IGNORE_DAMAGE)) {
				Guard();
				ResourceLoader.QuickInstantiate("Effect/Old/fx_start_dust_w", transform.position, ResourceLoader.LOAD_OPTION.RANDOM_ROTATE);
				return false;
			}
		}

		// A failed hit shows the evade text and removes the bullet without a hit effect.
		if (!Opponent.IsHit) {
			CheckLanguage ();
			MFUtil.ShowText(EvadeString, Color.white, transform.position, 0f, MFUtil.INGAME_TEXT_OPTION.SHRINK);
			Remove();
			return false;
		}
		
		if (!IgnoreBarrier && Opponent.IsIgnoreDamaged) {
			CheckLanguage ();
			MFUtil.ShowText(ResistDamageString, Color.white, transform.position, 0f, MFUtil.INGAME_TEXT_OPTION.SHRINK);
			Guard();
			return false;
		}

		return DamageToOpponent(transform.position);
	}

	/// <summary>
	/// Example: with a critical chance of 20, a roll of 0 to 99 below 20 is critical, and 50
	/// critical damage percent turns 100 power into 150. A reflected bullet then deals a quarter of
	/// that, 37.5.
	/// </summary>
	protected bool DamageToOpponent (Vector3 hit_point) {
		if (Opponent == null)
			return false;

		bool critical = false;
		double power = Power;

		if (Owner != null && Random.Range(0, 100) < CriticalPercent)
		{
			critical = true;
			power += power * CriticalDamagePercent * 0.01f;
		}

		if (ReflectionCount > 0)
			power *= 0.25;

		Opponent.Damaged(power, hit_point, Owner, critical);

		// The stun roll is separate from the critical roll and needs both a chance and a duration
		// above zero.
		if (StunPercent > 0 && StunDuration > 0 && Random.Range(0, 100) < StunPercent) {
			Opponent.Stun(StunDuration);
		}

		if (UseHitCameraShake) {
			CameraController.instance.StartCameraShake(Random.Range(0.1f, 0.2f), 1, Vector3.down, Random.Range(CameraShakePowerRange.x, CameraShakePowerRange.y));
		}

		// Tells the caller whether this bullet should be removed after a successful hit.
		return RemoveOnHit;
	}

	public bool HealToUnit (UnitBase unit) {
		if (unit == null)
			return false;

		unit.Healed(Power, transform.position, Owner);
		return true;
	}

	/// <summary>
	/// Routes by the other collider's layer. For layers 8 and 12, friendly bullets go to the friend
	/// hook and enemy bullets to the enemy hook; layer 14 reverses this, and layer 10 counts as the
	/// screen edge. Any other layer is only logged, and team INVALID bullets ignore the unit
	/// layers.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col) {
		int col_layer = col.gameObject.layer;
		switch (col_layer)
		{
			case 8 :
			case 12 :
			if (Team == MFDefine.TEAM.FRIEND)
			{
				HitWithFriend(col);
			}
			else if (Team == MFDefine.TEAM.ENEMY)
			{
				HitWithEnemy(col);
			}
			break;

			case 14 :
			if (Team == MFDefine.TEAM.FRIEND)
			{
				HitWithEnemy(col);
			}
			else if (Team == MFDefine.TEAM.ENEMY)
			{
				HitWithFriend(col);
			}
			break;
			
			case 10 :
			OnHitWithScreenSide();
			break;
			
			default :
			Debug.Log(name + gameObject.layer + " : " + col.gameObject.layer + " layer collided : " + col.gameObject.name + col.gameObject.layer);
			break;
		}
	}

	private void HitWithEnemy (Collider2D col) {
		// Locks the target to the unit actually touched, so the damage checks that follow apply to
		// it.
		ChangeTarget(col.gameObject);
		OnHitWithEnemy(col);
	}

	private void HitWithFriend (Collider2D col) {
		OnHitWithFriend(col);
	}

	protected virtual void OnHitWithScreenSide() {
		if (RemoveOnScreenSide) {
			// Removal waits 0.2 s; if Remove runs first, it cancels this pending call.
			Invoke("Remove", 0.2f);
		}
	}
	
	protected void RemoveWithHitFX () {
		RemoveWithHitFX(false);
	}
	protected void ShowHitFX () {
		ShowHitFX(false);
	}

	/// <summary>
	/// Requires a non-null Opponent when fx_on_opponent is true; the effect is parented under
	/// ETCRoot.
	/// </summary>
	protected void ShowHitFX (bool fx_on_opponent) {
		if (HitFXPath != string.Empty)
		{
			Vector3 hit_point = transform.position;
		
			if (fx_on_opponent)
			{
				hit_point = Opponent.transform.position;
			}

			GameObject hit_fx_obj = ResourceLoader.QuickInstantiate(HitFXPath, hit_point, ResourceLoader.LOAD_OPTION.RANDOM_ROTATE);
			hit_fx_obj.transform.parent = GameManager.ETCRoot.transform;
		}
	}

	protected void RemoveWithHitFX (bool fx_on_opponent) {
		ShowHitFX(fx_on_opponent);
		Remove();
	}

	/// <summary>
	/// Restores pooled defaults, puts the body back to kinematic with no gravity and a fixed angle,
	/// then lets the subclass clear its own fields.
	/// </summary>
	private void InitVariables () {
		IsFired = false;
		m_Opponent = null;
		m_Owner = null;

		Speed = 3f;
		Acceleration = 0.2f;
		ElapsedLifeTime = 0f;
		
		transform.rotation = Quaternion.identity;
		rigid_body.fixedAngle = true;
		rigid_body.gravityScale = 0;
		rigid_body.isKinematic = true;
		rigid_body.velocity = Vector2.zero;
		IsFalling = false;
		IsRecursiveTrail = false;
		ErrorAngleInitialized = false;
		DegreePerSec = InitialDegreePerSec;
		LifeTime = InitialLifeTime;
		m_TimeScale = 1f;
		ReflectionCount = 0;
		DontSearchTarget = false;
		OnInitVariables();
	}

	/// <summary>
	/// Coroutines and a pending screen-side Remove are stopped before the reset so that pending
	/// falls, trails or removals cannot act on the reused object.
	/// </summary>
	public void Remove () {
		StopAllCoroutines();
		CancelInvoke("Remove");
		InitVariables();
		ResourceLoader.RemoveAsCaching(gameObject);
	}
}

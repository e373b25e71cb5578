/*
 * Drives timed bullet fire for a unit; subclasses decide only how one volley is laid out by
 * overriding Fire. Initialize copies the owner and projectile values and builds the resource path,
 * then calls OnInitialized. Start runs the CFireUpdate loop, which waits for a live owner and
 * battle mode, waits the scaled fire delay, waits until firing is allowed, and then waits for Fire
 * to finish before starting the next cycle. FireNow runs extra volleys on demand. Owner must be
 * set through Initialize before the loop first reads it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// 발사체 정보 테이블의 패턴에 맞는 Emitter를 생성함.
/// 참조하고 있는 Socket에서 Bullet을 생성함.
/// 생성된 Bullet의 정보는 테이블에서 Bullet의 SID를 보고 세팅함.
/// </summary>
public abstract class EmitterBase : MonoBehaviour
{
  const float UpdateDelay = 0.1f;

  [SerializeField]
  public List<Transform>    FireSockets     = new List<Transform>();

  protected UnityEngine.Object   BulletPrefab;
  protected UnitBase        Owner;
  /// <summary>
  /// Cached target, filled on first read of Opponent.
  /// </summary>
  UnitBase m_Opponent;

  // inspector variable.
  public string         _bullet;        // bullet project id. bullet_project.csv
  public string         _bulletpath;        // _bullet으로부터 파생 되는 path.
  public float          _speed;
  public float          _acceleration;
  public int            _fireCountAtOnce;
  public float          m_fireDelay;
  public float          _fireDelayAtOnce;
  public float          _addDpsPercent;
  public float          _criticalPercent;
  public float          _criticalDamagePercent;
  public float          _errorAngle;

  public bool           IsOneShot       = false;
  public double         FixedDamageAtOnce = 0;

  protected bool IsEnableEmit = true;           // 발사체 생성 기능 활성화 여부 (On/Off)
  protected bool IsEnableFireUpdate = true;     // 발사체 생성 관련 코루틴 활성화 여부
  public bool IsAttachedOnSocket = true;        // 특정 소켓에 발사체를 생성할지 아니면 월드 상에 발사체를 생성할 지의 여부
  public bool IsEnableUpdate = true;            // Update 구문을 이용한 발사체 생성 상태만 정지하고 유지가 필요한 상황에만 FALSE 설정

  //////////////////////////////////////////////////////////////////////////////////////////////

  public UnitBase Opponent
  {
    get
    {
      // Unity objects compare equal to null once destroyed, so a dead or removed target is looked
      // up again on the next read.
      if (m_Opponent == null)
      {
        m_Opponent = UnitManager.instance.GetTargetUnitBySide(Owner.GetOpponentSide());
      }
      return m_Opponent;
    }
  }

  public float _fireDelay
  {
    get
    {
      // Speed_Rate shortens the base delay by that fraction; for example, 1.0 s at rate 0.2 gives
      // 0.8 s.
      return (m_fireDelay - (m_fireDelay * Owner.Speed_Rate));
    }
  }

  public double DamageAtOnce
  {
    get
    {
      // Any positive fixed value wins over the DPS-based split.
      if (FixedDamageAtOnce > 0)
      {
        return FixedDamageAtOnce;
      }

      // Spreads one cycle's worth of DPS over the shots of a volley, using the unscaled delay; for
      // example, DPS 100, delay 0.5 and 5 shots give 10 per bullet.
      return (Owner.Emitter_Dps * m_fireDelay) / _fireCountAtOnce;
    }
  }

  //////////////////////////////////////////////////////////////////////////////////////////////

  public void Initialize(UnitBase owner, GoogleFu.MFProjectileRow projectile)
  {
    Initialize(owner, projectile._bullet, projectile._firecountatonce, projectile._firedelay, projectile._firedelayatonce,
        projectile._adddpspercent, projectile._criticalpercent, projectile._criticaldamagepercent, projectile._errorangle);
  }

  public void Initialize(UnitBase owner, string bullet, int fire_count_at_once, float fire_delay, float fire_delay_at_once,
      float add_dps_percent, float critical_percent, float critical_damage_percent, float error_angle)
  {
    Owner = owner;
    _bullet = bullet;
    _fireCountAtOnce = fire_count_at_once;
    m_fireDelay = fire_delay;
    _fireDelayAtOnce = fire_delay_at_once;
    _addDpsPercent = add_dps_percent;
    _criticalPercent = critical_percent;
    _criticalDamagePercent = critical_damage_percent;
    _errorAngle = error_angle;
    // Bullets are loaded from this path by InstantiateBullet, so it must be set before any fire.
    _bulletpath = "Bullet/" + bullet;
    // Runs after every field is assigned, so subclasses can read them here.
    OnInitialized();
  }

  protected virtual void OnInitialized() { }

  void Start()
  {
    // Read only once here; changing IsEnableUpdate later neither starts nor stops the loop.
    if (IsEnableUpdate)
      StartCoroutine(CFireUpdate());
  }

  public void SetEnableEmit(bool enable)
  {
    IsEnableEmit = enable;
  }

  protected BulletBase InstantiateBullet(Transform socket_tf)
  {
    GameObject bullet_go = ResourceLoader.QuickInstantiate(_bulletpath);
    bullet_go.transform.rotation = Quaternion.identity;
    bullet_go.transform.parent = GameManager.ETCRoot;
    // Activates the spawned object only if it arrives inactive.
    if (!bullet_go.activeSelf)
      bullet_go.SetActive(true);

    BulletBase bullet = bullet_go.GetComponent<BulletBase>();
    // Passes this emitter so the bullet can reach its settings, such as DamageAtOnce.
    bullet.Initialize(Owner, socket_tf, this, _criticalPercent, _criticalDamagePercent);

    return bullet;
  }

  public void FireNow()
  {
    FireNow(1, 0);
  }

  public void FireNow(int fire_count, float fire_delay = 0f)
  {
    // Runs beside the timer loop, so its volleys can overlap with timed ones.
    StartCoroutine(CFireNow(fire_count, fire_delay));
  }

  IEnumerator CFireNow(int fire_count, float fire_delay)
  {
    // Delays the first volley by one frame.
    yield return 0;
    for (int i = 0; i < fire_count; ++i)
    {
      yield return StartCoroutine(Fire(_fireCountAtOnce, _fireDelayAtOnce));
      yield return new WaitForSeconds(fire_delay);
    }

    if (IsOneShot)
    {
      // Removes only this component; its running coroutines stop with it.
      Destroy(this);
    }
  }

  IEnumerator CFireUpdate()
  {
    while (true)
    {
      while (Owner.IsDead || !GameManager.instance.IsBattleMode)
        yield return new WaitForSeconds(0.5f);

      // The percent adds to the delay; for example, 0.8 s with 25 gives 0.8 + 0.2 = 1.0 s.
      float delay = _fireDelay + (_fireDelay * Owner.AddFireDelayPercent * 0.01f);
      yield return new WaitForSeconds(delay);

      // Checked again after the delay, because the state may have changed while waiting.
      while (UnitManager.MainEnemy == null || Owner.IsDead || !IsEnableFireUpdate || !IsEnableEmit || !Owner.IsEnableAttack())
        yield return new WaitForSeconds(0.2f);

      yield return new WaitForFixedUpdate();

      // Waiting here keeps timed volleys from overlapping each other.
      yield return StartCoroutine(Fire(_fireCountAtOnce, _fireDelayAtOnce));

      if (IsOneShot)
      {
        Destroy(this);
        break;
      }
    }
  }

  protected abstract IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce);
}

/*
 * Throws a buff along a gravity arc toward a friendly unit and, on arrival, attaches the instant
 * skill named by InstantSkillType at BuffLevel to that unit. OnFired retargets to a friend when
 * needed, removes the bullet if no friend is found, and aims the starting velocity at the peak of
 * the arc. OnFixedUpdate applies velocity and gravity and triggers the hit once IsHit is set with
 * an opponent. Touching a friend after 0.7 s, or clicking the bullet to pick the nearest living
 * friend, also triggers the hit.
 */
using UnityEngine;
using System.Linq;
using static MFDefine;

public class ThrowBuffBullet : BulletBase, IBuffBullet
{
	MFDefine.SKILLS m_InstantSkillType;

	public int BuffLevel{
		get{
			return m_BuffLevel;
		}
		set{
			m_BuffLevel = value;
		}
	}
	public MFDefine.SKILLS InstantSkillType{
		get{
			return m_InstantSkillType;
		}
		set{
			m_InstantSkillType = value;
		}
	}

	int m_BuffLevel = 1;
	public float ThrowForce = 3f;
	public float Gravity = 0.98f;
	Vector3 Force = Vector3.zero;
	Quaternion QuatLocalRot = Quaternion.identity;

	protected override void OnInitVariables ()
	{
		m_BuffLevel = 1;
		m_InstantSkillType = SKILLS.INVALID;
		Force = Vector3.zero;
		QuatLocalRot = Quaternion.identity;
	}

	protected override void OnFired()
	{
		// The target must share the bullet's Team. Otherwise ChangeTargetToFriend picks a new one,
		// and a null result removes the bullet.
		if (Opponent == null || Opponent.Team != Team)
		{
			ChangeTargetToFriend();
		}

		if (Opponent == null)
		{
			Remove();
			return;
		}

		if (InstantSkillType == SKILLS.POISON)
		{
			// Poison throws need a first child holding their own visual, which replaces the
			// sprite.
			Transform pelter = transform.GetChild(0);
			if (pelter != null)
			{
				pelter.gameObject.SetActive(true);
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		Vector3 target_pos = Opponent.transform.position;
		Vector3 owner_pos = Owner.transform.position;
		// Throw height and speed each vary by ±20% per shot.
		ThrowForce = Random.Range(ThrowForce*0.8f, ThrowForce*1.2f);
		Speed = Random.Range(Speed*0.8f, Speed*1.2f);

		// NOTE : 적이 내 유닛보다 x축 높은곳에 있으면, 최저점 y축에서 쏘아올려준다.
		// 이외의 경우에는 쏘는 사람 vs 맞는 사람 y축 중 높은 유닛 기준
		float y_axis = 1f;
		if (target_pos.y > owner_pos.y)
		{
			y_axis = target_pos.y + ThrowForce;
		}
		else
		{
			y_axis = owner_pos.y + ThrowForce;
		}
		// y축은 공통
		float half_distance = Mathf.Abs(target_pos.x - owner_pos.x) * 0.5f;
		// The peak x lies midway between thrower and target. An owner at x 2 and a target at x 8
		// put it at x 5, at a height of ThrowForce above whichever of the two is higher.
		Vector3 max_point = target_pos.x > owner_pos.x ? owner_pos + Vector3.right * half_distance : target_pos + Vector3.right * half_distance;
		max_point.y = y_axis;
		// 실질 진행방향은 최고 y 포인트를 지나서 target을 holding 하고 있기 때문에, 진행방향은 포물선에서 떨어지는 아래 지점을 기준으로 잡아줌.
		Force = (max_point - owner_pos).normalized * Speed;
		// The spin step is fixed at fire time and then applied once per physics update.
		QuatLocalRot = Quaternion.Euler(Vector3.forward * Random.Range(5f, 360f) * Time.smoothDeltaTime * GetTimeScale());

		HitDistance = 0.4f;
	}
	
	protected override void OnFixedUpdate()
	{
		float timeScale = GetTimeScale();

		Vector3 delta = Force * Time.smoothDeltaTime * timeScale;
		transform.position += delta;

		// Gravity lowers the vertical velocity each update, which turns the aim at the peak into a
		// rising then falling arc.
		Force += Vector3.down * Gravity * Time.smoothDeltaTime * timeScale;

		transform.localRotation *= QuatLocalRot;


		if (IsHit == true && Opponent != null)
			OnHit(Opponent as Unit);
	}

	/// <summary>
	/// 주먹이 날라가다가 맞은 판정...
	/// </summary>
	void OnHit(Unit unit)
	{
		// An unset skill type is logged and falls back to HEAL, so the hit still attaches a skill.
		if (InstantSkillType == SKILLS.INVALID)
		{
			Debug.LogError("InstantSkillType is invalid.");
			InstantSkillType = SKILLS.HEAL;
		}

		// A dead or non-Unit target gets no skill, but the bullet is removed either way.
		if (unit != null && unit.IsDead == false)
			unit.AttachInstanceSkillComponent(InstantSkillType.ToString(), BuffLevel);

		RemoveWithHitFX();
	}

	/// <summary>
	/// power bullet는 클릭을 지원하여 빠르게 충돌판정을 만들도록 함.
	/// </summary>
	void OnMouseUp()
	{
		// Only living friends are candidates, and a click with none of them is ignored.
		var targets = (from e in UnitManager.instance.UnitList where e.IsDead == false && e.Team == TEAM.FRIEND select e).ToList();
		if (targets.Count == 0)	return;
		var target = (from e in targets orderby Vector3.Distance(transform.position, e.transform.position) select e).ToList();
		if (target.Count > 0)
			OnHit (target[0] as Unit);
	}
	
	protected override void OnReflection(int reflection_count)
	{
		return; // 튕기지 않음.
	}
	
	protected override void OnLifeTimeEnded()
	{
		RemoveWithHitFX();
	}
	
	protected override void OnHitWithEnemy ( Collider2D col )
	{
		return; // 적에게 닿아도 그냥 날아감
	}

	protected override void OnHitWithFriend ( Collider2D col )
	{
		Unit unit = col.gameObject.GetComponent<Unit>();
		// Friends touched during the first 0.7 s of flight are passed through without a hit.
		if (unit != null && ElapsedLifeTime > 0.7f)
		{
			OnHit(unit);
		}
	}

	protected override void OnHitWithScreenSide ()
	{
		// A screen-side contact counts only below the bottom limit, where the bullet is removed
		// without hit FX.
		if (BackgroundManager.instance.GetLimitedBottomY() > transform.position.y)
			Remove ();
	}
}

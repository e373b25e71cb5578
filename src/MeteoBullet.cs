/*
 * A meteor that falls onto the opponent, or onto the enemy battle point when there is no usable
 * opponent. OnFired fixes the start point, the end point, a shrinking scale and a flight duration.
 * OnFixedUpdate interpolates position and scale by progress, and at full progress it deals damage
 * and removes itself. The collision, guard, reflection and lifetime callbacks do nothing, so the
 * timed landing is the only way this bullet hits.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(CircleCollider2D))]
public class MeteoBullet : BulletBase
{
	public bool SpawnAroundUnit = false;
	bool isHit = false;
	bool IsMissed = false;
	float Duration = 0f;
	float Distance = 0f;
	[SerializeField] Vector2 ErrorRange = Vector2.one;
	[SerializeField] Vector2 ScaleRange = Vector2.one;

	Vector3 StartPoint = Vector3.zero;
	Vector3 EndPoint = Vector3.zero;
	Vector3 StartScale = Vector3.zero;
	Vector3 EndScale = Vector3.zero;

	float ElapsedAcceleration = 0f;
	
	protected override void OnInitVariables ()
	{
		isHit = false;
		IsMissed = false;
		ElapsedLifeTime = 0f;
		ElapsedAcceleration = 0f;
		Duration = 0f;
		Distance = 0f;
	}
	
	protected override void OnFired()
	{
		// 화면 너비 내에서 운석이 랜덤 낙하하여야 함
		float rand_x = Random.Range(BackgroundManager.instance.GetLimitedLeftX(), BackgroundManager.instance.GetLimitedRightX());
		if (SpawnAroundUnit == true)
		{
			// Around-unit meteors start 3 units below the bottom limit at double the random x.
			// Other meteors start at 1.2 times the top limit.
			StartPoint = BackgroundManager.instance.GetLimitedBottomY() * Vector3.up + Vector3.right * 2f * rand_x + Vector3.down * 3f;
		}
		else
		{
			StartPoint = BackgroundManager.instance.GetLimitedTopY() * 1.2f * Vector3.up + Vector3.right * rand_x;
		}

		float damage_error = Random.Range(ErrorRange.x, ErrorRange.y);
		// An opponent that is missing, dead or flagged IsSpawned falls back to the enemy battle
		// point.
		Vector3 target_point = Opponent != null && !Opponent.IsDead && !Opponent.IsSpawned ? Opponent.transform.position : BackgroundManager.instance.GetEnemyBattlePoint();

		// The same random error shifts both x and y, then the point drops 1 unit. An error of 0.5
		// lands at +0.5 x and -0.5 y from the target.
		EndPoint = target_point + Vector3.right * damage_error + Vector3.up * damage_error + Vector3.down;

		float scale = Random.Range(ScaleRange.x, ScaleRange.y);
		StartScale = Vector3.one * scale;
		EndScale = Vector3.one * 0.25f;

		transform.position = StartPoint;
		transform.localScale = StartScale;

		Distance = Vector2.Distance(StartPoint, EndPoint);
		// Duration is at least 0.5 s. A distance of 6 at Speed 4 gives 1.5 s, while a distance of
		// 1 gives 0.5 s.
		Duration = Mathf.Max(Distance / Speed, 0.5f);
		if (Duration == 0f) Duration = 0.5f;

		HitDistance = 1.0f;

		SpawnTrailFXRecursive();
	}
	
	protected override void OnFixedUpdate()
	{
		if (isHit == true)
			return;

		float rate = (ElapsedLifeTime + Time.smoothDeltaTime * ElapsedAcceleration) / Duration;
		ElapsedAcceleration += Time.smoothDeltaTime;

		if (SpawnAroundUnit == true)
		{
			transform.position = Vector3.Lerp(StartPoint, EndPoint, rate);
		}
		else
		{
			// Slerp treats both points as vectors from the origin and blends their angle and
			// length, so the fall arcs instead of running straight.
			transform.position = Vector3.Slerp(StartPoint, EndPoint, rate);
		}
		transform.localScale = Vector3.Lerp(StartScale, EndScale, rate);

		// isHit blocks every later update, so damage is dealt only once.
		if (rate >= 1f)
		{
			// 스펙 포인트에 도달했으면 무조건 운석이 도달했으니 위치 보정.
			isHit = true;
			DamageToOpponent();
			RemoveWithHitFX();
		}
	}
	
	protected override void OnGuard()
	{
		
	}
	
	protected override void OnReflection(int reflection_count)
	{
		
	}

	protected override void OnHitWithEnemy ( Collider2D col )
	{
	}
	
	protected override void OnHitWithFriend ( Collider2D col )
	{
	}

	protected override void OnHitWithScreenSide ()
	{
	}
	
	protected override void OnLifeTimeEnded()
	{

	}
}

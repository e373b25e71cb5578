/*
 * A bullet that flies and accelerates along its firing direction. It damages enemies on contact
 * and can optionally heal friends. Each reflection turns it by a small random angle from
 * DestDirection and doubles its speed, clamped to the range 1–10.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody2D))]
[RequireComponent (typeof(CircleCollider2D))]
public class SocketForwardBullet : BulletBase
{
	Vector3 FiredDirection = Vector3.zero;
	const float MaxAcceleration = 10f;
	float ElapsedAcceleration = 0;

	public float FriendHealRatio = 0f;

	protected override void OnInitVariables ()
	{
		ElapsedAcceleration = 0;
		FiredDirection = Vector3.zero;
	}

	protected override void OnFired ()
	{
		FiredDirection = Direction;
		ElapsedAcceleration = 0f;
	}
	
	protected override void OnReflection (int reflection_count)
	{
		// 반동 횟수에 비례해서 회전 범위에 변화를 주고 속도를 증폭.
		float randomReflectionRot = Random.Range(0, 2) == 0 ? 1f : -1f;
		// The turn is 0–10 degrees, offset by the reflection count with a random sign. A third
		// reflection with a sign of -1 gives -3 to 7 degrees.
		Quaternion randomRot = Quaternion.Euler(Vector3.forward * Random.Range(0f + reflection_count * randomReflectionRot, 10f + reflection_count * randomReflectionRot));
		FiredDirection = randomRot * DestDirection;
		Speed = Mathf.Clamp(Speed * 2.0f, 1f, 10f);            
	}

	protected override void OnFixedUpdate ()
	{
		float timeScale = GetTimeScale();

		ElapsedAcceleration += Speed * Acceleration * Time.smoothDeltaTime * timeScale;
		// Extra speed from acceleration never exceeds 10, so the bullet flies at most Speed + 10.
		if (ElapsedAcceleration > MaxAcceleration) ElapsedAcceleration = MaxAcceleration;
		transform.position += FiredDirection * Time.smoothDeltaTime * timeScale * (Speed + ElapsedAcceleration);
	}

	protected override void OnLifeTimeEnded()
	{
		Remove();
	}

	protected override void OnHitWithEnemy ( Collider2D col )
	{
		// MARK : HIGH COST
		bool damaged = DamageToOpponent();
		// The bullet is removed only when damage lands; otherwise it keeps flying.
		if (damaged == true)
		{
			RemoveWithHitFX();
		}
	}
	
	protected override void OnHitWithFriend ( Collider2D col )
	{
		// With FriendHealRatio 0.2, a friend with 500 max HP is healed 100. The bullet is removed
		// even when the collider has no UnitBase.
		if (FriendHealRatio > 0f)
		{
			UnitBase friend = col.gameObject.GetComponent<UnitBase>();
			if (friend != null)
			{
				friend.Healed(friend.MaxHP * FriendHealRatio, transform.position, Owner);
			}
			RemoveWithHitFX();
		}
	}
	
	protected override void OnGuard()
	{
	}
	
}

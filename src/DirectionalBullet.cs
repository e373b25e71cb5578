/*
 * Flies straight toward its target with a small random error, or toward the enemy battle point
 * when there is no target, gaining speed up to MaxAcceleration. A reflection turns it back at
 * double speed, and with HealOnFriendHit it heals teammates other than its owner.
 */
using UnityEngine;

[RequireComponent(typeof(CircleCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class DirectionalBullet : BulletBase {
	private Vector3 FiredDirection = Vector3.zero;
	private float ElapsedAcceleration = 0f;

	public bool HealOnFriendHit = false;

	protected override void OnInitVariables () {
		ElapsedAcceleration = 0f;
		FiredDirection = Vector3.zero;
	}
	
	protected override void OnFired ()
	{
		ElapsedAcceleration = 0f;

		if (Opponent == null) {
			FiredDirection = (BackgroundManager.instance.GetEnemyBattlePoint() - transform.position).normalized;
		}
		else {
			FiredDirection = ErrorDestination;
		}
		
		// Rotates by the difference between the current up and the chosen direction, so the sprite
		// faces its flight path.
		transform.rotation *= Quaternion.FromToRotation(Direction, FiredDirection);
		
		if (ExistTrail) {
			SpawnTrailFXRecursive();
		}
	}

	protected override void OnReflection (int reflection_count) {
		float way = Random.Range(0, 2) == 0 ? 1f : -1f;
		// Deflects by a small random angle whose range shifts with each reflection; speed doubles
		// within 1 to 10, so 6 becomes 10.
		Quaternion ang = Quaternion.Euler(Vector3.forward * Random.Range(0f + reflection_count * way, 10f + reflection_count * way));
		FiredDirection = ang * DestDirection;
		Speed = Mathf.Clamp(Speed * 2f, 1f, 10f);
	}
	protected override void OnGuard ()
	{
	}

	protected override void OnFixedUpdate ()
	{
		if (!IsFired)
			return;

		ElapsedAcceleration += Speed * Acceleration * Time.smoothDeltaTime * GetTimeScale();
		
		if (ElapsedAcceleration > MaxAcceleration)
			ElapsedAcceleration = MaxAcceleration;
		
		// Moves by Speed plus the accumulated extra; for example, speed 5 with acceleration 0.2
		// adds 1 unit per second of extra speed until the cap of 8.
		base.transform.position += FiredDirection * Time.smoothDeltaTime * GetTimeScale() * (Speed + ElapsedAcceleration);
	}

	protected override void OnLifeTimeEnded ()
	{
		Remove();
	}

	protected override void OnHitWithEnemy (Collider2D col)
	{
		if (DamageToOpponent()) {
			RemoveWithHitFX();
		}
	}

	protected override void OnHitWithFriend (Collider2D col)
	{
		if (HealOnFriendHit && col.gameObject != Owner.gameObject) {
			UnitBase friend = col.gameObject.GetComponent<UnitBase>();
			if (friend.Team == Team && HealToUnit(friend)) {
				Remove();
			}
		}
	}
}

/*
 * Ignores the fire socket's aim. On firing, it moves to a random top point and travels straight
 * toward a random bottom point, accelerating up to MaxAcceleration. A reflection removes it with
 * its hit effect, and contacts on the friend hook do nothing.
 */
using UnityEngine;

[RequireComponent(typeof(CircleCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]
public class EnemyWaveBullet : BulletBase {
	private Vector3 FiredDirection = Vector3.zero;
	private float ElapsedAcceleration = 0f;
	public bool ReflectOnHit = false;
	private Vector3 VerticalDirection = Vector3.right;
	public bool RotToDirection = true;
	
	protected override void OnInitVariables () {
		ElapsedAcceleration = 0f;
		FiredDirection = Vector3.zero;
		VerticalDirection = Vector3.right;
	}
	
	protected override void OnFired ()
	{
		transform.position = BackgroundManager.instance.GetRandomTopPoint();
		FiredDirection = (BackgroundManager.instance.GetRandomBottomPoint()) - transform.position;
		// Zeroing z before normalizing keeps the motion in the 2D plane at the full speed.
		FiredDirection.z = 0;

		FiredDirection = FiredDirection.normalized;
		// When RotToDirection is set, the sprite's up axis is turned to face the travel direction.
		if (RotToDirection)
			transform.rotation = Quaternion.FromToRotation(Vector3.up, FiredDirection);
	}
	
	protected override void OnReflection (int reflection_count) {
		RemoveWithHitFX();
	}
	protected override void OnGuard ()
	{
	}
	
	protected override void OnFixedUpdate ()
	{
		if (!IsFired)
			return;
		
		// The extra speed grows by Speed times Acceleration per scaled second and is held at
		// MaxAcceleration.
		ElapsedAcceleration += Speed * Acceleration * Time.smoothDeltaTime * GetTimeScale();
		
		if (ElapsedAcceleration > MaxAcceleration)
			ElapsedAcceleration = MaxAcceleration;
		
		base.transform.position += FiredDirection * Time.smoothDeltaTime * GetTimeScale() * (Speed + ElapsedAcceleration);
	}
	
	protected override void OnLifeTimeEnded ()
	{
		Remove();
	}
	
	protected override void OnHitWithEnemy (Collider2D col)
	{
		if (DamageToOpponent())
		{
			RemoveWithHitFX();
		}
	}
	
	protected override void OnHitWithFriend (Collider2D col)
	{
	}
}

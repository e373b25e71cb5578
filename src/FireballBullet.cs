/*
 * Charges at the fire socket before launching. For ShootDelay seconds, lengthened by the owner's
 * fire-delay percentage, it follows the socket and grows toward the owner's scale times MultScale,
 * while its TweenRotation duration shrinks from 3 to 0.1. Once the delay passes, it detaches to
 * ETCRoot, locks a direction toward the opponent or straight up, starts its trail and moves
 * forward each step. It deals damage through the distance check or trigger contact. Its life time
 * is the charge delay plus five seconds.
 */
using UnityEngine;

public class FireballBullet : BulletBase {
	private const float MinRotDuration = 3f;
	private const float MaxRotDuration = 0.1f;
	private const float RotDurationLerpTime = 2.5f;
	private Vector3 FiredDirection = Vector3.zero;
	private TweenRotation tweenRot;
	private float ElapsedTime = 0f;
	private float ElapsedAcceleration = 0f;
	private float ShootDelay = 2f;
	public float MultScale = 1f;
	private bool IsShoot {
		get { return ElapsedTime >= ShootDelay; }
	}

	protected override void OnInitVariables () {
		ShootDelay = 2f;
		ElapsedTime = 0f;
		ElapsedAcceleration = 0f;
		FiredDirection = Vector3.zero;
	}
	
	protected override void OnFired ()
	{
		tweenRot = GetComponent<TweenRotation>();
		tweenRot.duration = MinRotDuration;

		transform.parent = FireSocket;

		ElapsedTime = 0f;
		ElapsedAcceleration = 0f;
		FiredDirection = Vector3.zero;
		// For example, an AddFireDelayPercent of 50 turns the 2 s delay into 3 s; OnInitVariables
		// resets it to 2 so repeated use does not compound.
		ShootDelay += ShootDelay * Owner.AddFireDelayPercent * 0.01f;

		transform.localScale = Vector3.one * MaxRotDuration;
		ResetLifeTime(ShootDelay + 5f);
	}

	protected override void OnFixedUpdate ()
	{
		// was_shoot marks the single step on which the delay is crossed, so detaching, aiming and
		// starting the trail happen only once.
		bool was_shoot = IsShoot;
		ElapsedTime += Time.smoothDeltaTime;
		if (IsShoot)
		{
			if (!was_shoot)
			{
				transform.parent = GameManager.ETCRoot;
				
				if (Opponent != null)
				{
					FiredDirection = ErrorDestination;
				}
				else
				{
					FiredDirection = Vector3.up;
				}
				SpawnTrailFXRecursive();
			}
			
			Vector3 diff = FiredDirection * (Speed + ElapsedAcceleration) * Time.smoothDeltaTime * GetTimeScale();
			transform.position += diff;
			ElapsedAcceleration += Speed * Time.smoothDeltaTime * ElapsedAcceleration * GetTimeScale();
			
			if (IsHit)
			{
				OnHit();
			}
		}
		else {
			// The half-second offset starts growth partway through, and Lerp clamps values above 1
			// near the end. With a 2 s delay, 0.5 s elapsed at scale 1 gives 0.5.
			float lerp_value = (ElapsedTime * GetTimeScale() + 0.5f) / ShootDelay;
			tweenRot.duration = Mathf.Lerp(MinRotDuration, MaxRotDuration, lerp_value);
			transform.localScale = Vector3.Lerp(Vector3.zero, new Vector3(Owner.transform.localScale.x * MultScale, Owner.transform.localScale.y * MultScale, Owner.transform.localScale.z * MultScale), lerp_value);

			transform.position = FireSocket.position; 
		}
	}

	private void OnHit () {
		if (DamageToOpponent())
		{
			RemoveWithHitFX();
		}
	}

	protected override void OnReflection (int reflection_count) {
		float way = Random.Range(0, 2) == 0 ? 1f : -1f;
		Quaternion ang = Quaternion.Euler(Vector3.forward * Random.Range(0f + reflection_count * way, 10f + reflection_count * way));
		FiredDirection = ang * DestDirection;
		Speed = Mathf.Clamp(Speed * 1.2f, 1f, 10f);
	}

	protected override void OnGuard () {
		RemoveWithHitFX();
	}
	
	protected override void OnLifeTimeEnded ()
	{
		RemoveWithHitFX();
	}

	protected override void OnHitWithEnemy (Collider2D col)
	{
		// Contacts during the charge phase are ignored.
		if (!IsShoot)
			return;

		OnHit();
	}
	
	protected override void OnHitWithFriend (Collider2D col)
	{
	}
}

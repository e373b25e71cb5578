/*
 * Drives a homing missile in two phases. After firing it flies straight along Direction at 70% of
 * Speed for a random ignition delay, then it turns toward its target and flies at full Speed.
 * OnFixedUpdate advances ElapsedTime by scaled time, calls OnIgnition on the frame the delay is
 * crossed, and after ignition checks the distance to the opponent to either hit or start a rush. A
 * reflection halves the built-up acceleration and schedules a retarget, while reflection counts of
 * 2 or more switch to bounce and gravity.
 */
using UnityEngine;

public class MissileBullet : BulletBase
{
	/// <summary>
	/// The random ignition delay in seconds is picked from this range once per shot.
	/// </summary>
	public Vector2 IgnitionDelayValue = new Vector2 (0.4f, 1.0f);
	public bool EnableChangeTarget = true;
	public GameObject IgnitionObject;

	// misseil properties
	protected float IgnitionDelay = 0.5f;
	protected float InitialSpeed = 3.0f;
	protected float IgnitionSpeed = 6.0f;
	protected float ElapsedTime = 0f;
	protected float ElapsedAcceleration = 0f;
	protected float ElapsedRotTime = 0f;
	protected float MinRotValue = 5.0f;
	protected float MaxRotValue = 30f;

	// post follow by target.
	protected bool IsIgnition { get { return ElapsedTime >= IgnitionDelay; } }
	/// <summary>
	/// When set, coming within 2 units of the opponent after ignition sets IsRush, and IsRush
	/// freezes the heading until OnInitVariables clears it.
	/// </summary>
	public bool CheckDistanceToForward = false;

	protected bool IsRush = false;
	protected float LerpRotTime = 2f;

	public bool EmitOnIgnition = true;

	protected override void OnInitVariables()
	{
		IsRush = false;
		IgnitionDelay  = 0.5f;
		InitialSpeed = 3.0f;
		IgnitionSpeed = 6.0f;
		ElapsedTime = 0f;
		ElapsedAcceleration = 0f;
		MinRotValue = 5.0f;
		MaxRotValue = 30f;
		LerpRotTime = 2f;
		ElapsedRotTime = 0f;
	}

	protected override void OnFired ()
	{
		ElapsedTime = 0.0f;
		ElapsedRotTime = 0.0f;
		ElapsedAcceleration = 0.0f;
		// For example, a Speed of 10 gives 7 before ignition and 10 after it.
		InitialSpeed = Speed * 0.7f;
		IgnitionSpeed = Speed;

		IgnitionDelay = Random.Range (IgnitionDelayValue.x, IgnitionDelayValue.y);
		LerpRotTime = Random.Range(2f, 5f);

		MinRotValue = 2f;
		MaxRotValue = 30f;

		HitDistance = 1.0f;	// 유닛과 충분히 가까우면 충돌된것으로 간주하기 위한 마진.

		if (EnableChangeTarget == true)
		{
			// ChangeTarget is invoked by name, so a method with that name must exist on this
			// object.
			Invoke("ChangeTarget", Random.Range(0.5f, 1.5f));
		}

		if (ExistTrail == true && EmitOnIgnition == false)
			SpawnTrailFXRecursive();
	}

	protected override void OnFixedUpdate ()
	{
		if (IsFired == false)
			return;
		
		// Ignition is sampled before and after time advances, so OnIgnition and the ignition trail
		// happen only on the frame the delay is crossed.
		bool isIgnition = IsIgnition;
		ElapsedTime += Time.smoothDeltaTime * GetTimeScale();

		// Update post ignition state.
		bool newlyIgnition = IsIgnition;
		if (isIgnition == false && newlyIgnition == true)
		{
			OnIgnition();

			if (ExistTrail == true && EmitOnIgnition == true)
				SpawnTrailFXRecursive();
		}

		// While IsFalling is set, this method neither moves the missile nor checks for hits.
		if (IsFalling == false)
		{
			if (newlyIgnition == true)
			{		
				if (Opponent != null)
				{
					float dist = Vector3.Distance(transform.position, Opponent.transform.position);
					// The hit can trigger from distance alone, with no collider contact needed,
					// once the missile is within HitDistance (1 unit).
					if (dist <= HitDistance)
					{
						OnHit();
					}
					else if (CheckDistanceToForward == true && dist <= 2f)
					{
						IsRush = true;
					}
				}

				UpdateAfterIgnition();
			}
			else
			{
				UpdateBeforeIgnition();
			}
		}
	}
	
	protected override void OnLifeTimeEnded()
	{
		// FX를 분출하고 제거
		RemoveWithHitFX();
	}

	protected virtual void OnIgnition()
	{
		if (IgnitionObject == null)
			return;

		IgnitionObject.SetActive (true);
	}
	
	protected override void OnGuard()
	{

	}

	protected virtual void OnHit()
	{
		// When no damage lands and the opponent is hiding, the target is dropped. If Opponent is
		// still the same unit after SetOpponent(null), the missile is removed instead of flying
		// on.
		bool damaged = DamageToOpponent();
		if (damaged == true)
		{
			RemoveWithHitFX();
		}
		else
		{
			if (Opponent != null && Opponent.IsHide == true)
			{
				UnitBase lost_opponent = Opponent;
				SetOpponent(null);
				if (Opponent == lost_opponent)
				{
					Remove();
				}
			}
		}
	}
	
	void OnMiss()
	{
		PlayBounceAndGravity();
	}
	
	protected virtual void UpdateBeforeIgnition()
	{
		// invoke when parent is MissileBullet.
		float timeScale = GetTimeScale();

		// Ignition 되기 이전에는 진행 방향으로 이동한다.
		Vector3 delta = Time.smoothDeltaTime * timeScale * (InitialSpeed + ElapsedAcceleration) * Direction;
		transform.position += delta;
		// Acceleration builds from InitialSpeed and is capped, so the speed before ignition never
		// exceeds InitialSpeed plus MaxAcceleration.
		ElapsedAcceleration += InitialSpeed * Acceleration * Time.smoothDeltaTime * timeScale;
		if (ElapsedAcceleration > MaxAcceleration)
			ElapsedAcceleration = MaxAcceleration;
	}
	
	void UpdateAfterIgnition()
	{
		// invoke when parent is MissileBullet.
		float timeScale = GetTimeScale();

		if (IsRush == false)
		{
			// 지정된 속도에 맞춰 Lerp된 회전값을 기준으로 하되, 현재 진행중인 방향과 목표 방향 사이의 회전량을 계산해본다.
			// z값은 고정되어 있으나 내 진행방향이 화면 오른쪽 아래 방향일 수 있으므로 상대 각도를 계산하여 더해줘야 함.
			ElapsedRotTime += Time.smoothDeltaTime * timeScale;
			// lerpValue rises from 0 to 1 over LerpRotTime and ramps the turn rate from 2 up to
			// 30. With LerpRotTime 4 and 2 s elapsed, the rate is 16.
			float lerpValue = ElapsedRotTime / LerpRotTime;
			float RotateValue = Mathf.Lerp(MinRotValue, MaxRotValue, lerpValue);

			Quaternion delta_angle = Quaternion.FromToRotation(Direction, DestDirection);
			// NOTE : 회전하는 수치만으로도 체감상 충분하므로 불필요한 x, y축 회전은 제거한다.
			delta_angle.x = 0.0f;
			delta_angle.y = 0.0f;
            Quaternion rotation = transform.rotation * delta_angle;
			// Once the ramp is complete, the whole correction is applied in one frame. Before
			// that, Slerp covers only part of the way each frame.
			if (lerpValue >= 1f)
			{
                transform.rotation = rotation;
			}
            else
            {
                // 탄속이 느리거나 렉이 걸릴 경우, 타격대상 쪽으로 회전이 제대로 반영되지 않아 빗나가는 증상 막음.
		        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.smoothDeltaTime * timeScale * RotateValue);
            }
		}

		Vector3 delta = Time.smoothDeltaTime * timeScale * (IgnitionSpeed + ElapsedAcceleration) * Direction;
		transform.position += delta;
		// Post-ignition acceleration builds from IgnitionSpeed under the same MaxAcceleration cap.
		ElapsedAcceleration += IgnitionSpeed * Acceleration * Time.smoothDeltaTime * timeScale;
		if (ElapsedAcceleration > MaxAcceleration)
			ElapsedAcceleration = MaxAcceleration;
	}
	
	protected override void OnReflection(int reflection_count)
	{
		// Reflection counts of 2 or more end homing, so only the first reflection retargets.
		if (reflection_count >= 2)
		{
			PlayBounceAndGravity();
			return;
		}

		ElapsedAcceleration *= 0.5f;
		Invoke("ChangeTarget", Random.Range(0.2f, 0.8f));
	}
	
	protected override void OnHitWithEnemy ( Collider2D col )
	{
		// A collider contact with an enemy goes through the same hit logic as a proximity hit.
		OnHit();
	}
	
	protected override void OnHitWithFriend ( Collider2D col )
	{
	}
}

/*
 * Shared per-physics-step movement for units. Each FixedUpdate either pulls the unit toward a
 * catcher, or applies idle wandering and then, if movement is enabled, follows the touch point
 * while grabbed or coasts along an accumulated push that decays. Initialize must run first: it
 * caches the Rigidbody2D and the owning UnitBase, then calls the OnInitialized hook. SetGrab
 * starts and ends dragging. SetTaken begins a capture that FinishTaken ends by restoring the
 * collider and status and invoking the callback. Subclasses limit idle steps through
 * IsValidPosition.
 */
using UnityEngine;

public abstract class MovementBase : MonoBehaviour 
{
	public UnitBase Owner = null;
	protected CircleCollider2D UnitCollider
	{
		get
		{
			if (Owner == null)
				return null;

			return Owner.UnitCollider;
		}
	}

	public bool IsWaiting = false;
	public bool IsGrab = false;
	Rigidbody2D rigid_body = null;

	protected bool IsEnableMovement = true;
	protected bool IsUpdateIdleMovement = true;

	/// <summary>
	/// Squared length of the current idle leg; 0 means a new idle target is picked on the next
	/// call.
	/// </summary>
	protected float DistanceToNext = 0;
	/// <summary>
	/// Velocity in units per second. Forces add into it through AddForce, and the decay at the end
	/// of FixedUpdate shrinks it.
	/// </summary>
	public Vector3 MoveDirection = Vector3.zero;
	float IdleSpeed = 0.065f;
	float RndDistance = 1.0f;

	Vector3 PrevLocalPosition = Vector3.zero;
	Vector3 NextLocalPosition = Vector3.zero;
	/// <summary>
	/// Tracks only the idle wander offset, not the transform itself.
	/// </summary>
	Vector3 CurrentLocalPosition = Vector3.zero;
	Vector3 NextDirection = Vector3.zero;
	Vector3 DragLocalPosition = Vector3.zero;

	public void Initialize()
	{
		rigid_body = GetComponent<Rigidbody2D>();
		Owner = GetComponent<UnitBase>();

		OnInitialized();
	}

	protected virtual void OnInitialized()
	{

	}
	public void SetEnableMovement(bool enable)
	{
		IsEnableMovement = enable;
	}

	public void AddForce(Vector3 force)
	{
		MoveDirection += force;
	}

	public Vector3 GetForce()
	{
		return MoveDirection;
	}


	protected void UpdateIdleMovement()
	{
		if (DistanceToNext == 0)
		{
			// Picks a random target anywhere in a square of ±RndDistance on each axis. Lengths are
			// compared squared to avoid a square root.
			NextLocalPosition = Vector3.right * Random.Range(-RndDistance, RndDistance) + Vector3.up * Random.Range(-RndDistance, RndDistance);
			PrevLocalPosition = CurrentLocalPosition;
			// For example, going from (0,0) to (0.6,0.8) gives 1.0, so at IdleSpeed 0.065 the leg
			// takes about 15 seconds.
			DistanceToNext = (NextLocalPosition - PrevLocalPosition).sqrMagnitude;
			NextDirection = (NextLocalPosition - PrevLocalPosition).normalized;
		}
		else
		{
			Vector3 move = Time.smoothDeltaTime * NextDirection * IdleSpeed;
			CurrentLocalPosition += move;

			// Once the walked distance reaches the leg length, the offset snaps to the target and
			// the next call starts a new leg.
			if ((CurrentLocalPosition - PrevLocalPosition).sqrMagnitude >= DistanceToNext)
			{
				DistanceToNext = 0;
				CurrentLocalPosition = NextLocalPosition;
			}

			var to = transform.position + move;

			// When the subclass rejects the step, the body stays put and the leg is abandoned,
			// even though the local offset has already advanced.
			if (IsValidPosition(to))
			{
				rigidbody2D.MovePosition(to);
			}
			else
			{
				DistanceToNext = 0;
			}
		}
	}

	protected virtual bool IsValidPosition(Vector3 next_pos)
	{
		return true;
	}
	protected virtual void FixedUpdate()
	{
		// While captured, only the pull runs; idle, drag and push are all skipped.
		if (Catcher != null)
		{
			UpdateTaken();
			return;
		}

		// Idle wandering runs before the enable check, so it continues even when movement is
		// disabled.
		UpdateIdleMovement();

		if (IsEnableMovement == false)
			return;

		if (IsGrab == true)
		{
			if (Owner.IsStun)
			{
				ReleaseUnit();
				return;
			}

			// DragLocalPosition keeps the grabbed point under the finger; it is zero for
			// multi-selection, which centres the unit on the touch.
			var target = MFUtil.GetTouchPoint3D() - DragLocalPosition;

			// The Lerp factor per step is 10 × dt (5 × dt when dead). At dt 0.02 the unit covers
			// 20% of the gap each step, so dead units trail more.
			var vel_speed = Time.smoothDeltaTime * (Owner.IsDead ? 5.0f : 10.0f);
			var next_pos = Vector3.Lerp(transform.position, target, vel_speed);

			// Leaves a unit-length push behind, so on release the unit coasts and the decay takes
			// about 1.3 s to stop it.
			this.MoveDirection = (target - transform.position).normalized;
			rigid_body.MovePosition(next_pos);
		}
		else if (MoveDirection.sqrMagnitude > 0)
		{
			var move = MoveDirection * Time.smoothDeltaTime;
			var to = transform.position + move;
			rigid_body.MovePosition(to);
		}

		// Decays the push. Its length drops by 0.75 per second; below 0.05 it stops.
		if (MoveDirection.sqrMagnitude > 0)
		{
			var dist = MoveDirection.magnitude;

			dist -= 0.75f * Time.smoothDeltaTime;
			if (dist < 0.05f)
				MoveDirection = Vector3.zero;
			else
				MoveDirection = MoveDirection.normalized * dist;
		}
	}

	public delegate void CallbackTaken();
	CallbackTaken OnFinishedTaken = null;
	bool IsTakenByEnemy = false;
	bool IsTaken = false;
	float TakenForce = 0;
	GameObject Catcher = null;
	GameObject FXTaken = null;
	Vector3 CatcherPosition = Vector3.zero;

	void UpdateTaken()
	{
		// Enemy captures keep the fixed point chosen in SetTaken; other captures follow the
		// catcher as it moves.
		if (Catcher != null && IsTakenByEnemy == false)
			CatcherPosition = Catcher.transform.position;

		transform.position = Vector3.Lerp(transform.position, CatcherPosition, Time.smoothDeltaTime * TakenForce);

		// The capture ends once the unit is within 1 unit of the catcher point.
		if (Vector3.Distance(CatcherPosition, transform.position) < 1.0f)
		{
			FinishTaken();
			return;
		}

		// The line effect and its sound are created once, on the first step that is still out of
		// reach.
		if(FXTaken == null)
		{
			FXTaken = Instantiate(Resources.Load("Effect/Old/fx_line")) as GameObject;
			SoundManager.PlayMixFXSnd();
		}

		// Anchors the line at the catcher and turns its up axis toward the unit. It is stretched
		// so scale.y equals the distance, e.g. 3 units away gives a y scale of 3.
		FXTaken.transform.position = CatcherPosition;
		var vec = transform.position - FXTaken.transform.position;
		FXTaken.transform.rotation = Quaternion.FromToRotation(Vector3.up, vec.normalized);

		var scale = Vector3.one;
		scale.y = vec.magnitude;
		FXTaken.transform.localScale = scale;
	}

	public void SetTaken(GameObject catcher, float force, bool from_enemy, CallbackTaken Recv = null)
	{
		// A repeat capture is ignored while the TAKEN status is set.
		if (Owner.IsUnitState(UnitBase.STATUS.TAKEN) == true)
			return;

		Owner.AddUnitStatus(UnitBase.STATUS.TAKEN);
		ReleaseUnit();

		// The collider stays off until FinishTaken turns it back on.
		UnitCollider.enabled = false;

		IsTakenByEnemy = from_enemy;
		Catcher = catcher;
		if (from_enemy)
		{
			CatcherPosition = BackgroundManager.instance.GetLimitedPosFromEnemy(transform.position);
		}
		else
		{
			CatcherPosition = Catcher.transform.position;
		}
		IsTaken = true;
		TakenForce = force;
		OnFinishedTaken = Recv;

	}

	void FinishTaken()
	{
		IsTaken = false;
		UnitCollider.enabled = true;
		Catcher = null;

		Owner.RemoveUnitState(UnitBase.STATUS.TAKEN);

		if (FXTaken != null)
		{
			Destroy(FXTaken);
			FXTaken = null;
		}

		// The callback runs after the state is restored and is then cleared, so it fires once.
		if (OnFinishedTaken != null)
			OnFinishedTaken();

		OnFinishedTaken = null;

	}

	public void SetGrab(bool is_grab, bool is_multi_selected = false)
	{
		// Only friendly units respond to grab requests. A stunned unit ignores both grab and
		// release here; FixedUpdate drops it instead.
		if (Owner.Team != MFDefine.TEAM.FRIEND)
			return;

		if (Owner.IsStun)
			return;

		// A grab request on a taken or dead unit is turned into a release.
		if (is_grab && IsTaken == false && Owner.IsDead == false)
			DragUnit(is_multi_selected);
		else
		{
			ReleaseUnit();
		}
	}

	void DragUnit(bool is_multi_selected)
	{
		if (IsGrab)
			return;

		IsGrab = true;
		// The large mass while dragged means collisions barely move the unit; ReleaseUnit sets it
		// back to 1.
		rigid_body.mass = 999.0f;

		if (is_multi_selected)
		{
			DragLocalPosition = Vector3.zero;
		}
		else
		{
			DragLocalPosition = MFUtil.GetTouchPoint3D() - transform.position;
		}

		if(Owner.IsDead == false)
			Owner.SetWingSpeed(5.0f);

	}

	void ReleaseUnit()
	{
		if (IsGrab == false)
			return;

		IsGrab = false;
		rigid_body.mass = 1.0f;

		if (Owner.IsDead == false)
			Owner.SetWingSpeed(1.0f);
	}

	void OnDestroy()
	{
		// Removes any leftover line effect if the unit is destroyed during a capture.
		if (FXTaken != null)
			Destroy(FXTaken);
	}
}

/*
 * Anchors a unit to a fixed point and pulls it back when it strays. SetEnemyMoving starts a
 * coroutine that slides the unit from the enemy spawn point to the battle point over 1.5 seconds,
 * then anchors it there with a 0.3 range. Once IsFixed is set, FixedUpdate moves the rigidbody
 * back toward FixedPosition whenever it is outside MoveRange and not grabbed. IsValidPosition
 * keeps the base class's idle wandering inside the same radius.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class MoveFixed : MovementBase 
{
	float MoveSpeed = 0.5f;
	float MoveRange = 1.0f;
	/// <summary>
	/// At 0 the pull-back starts on the first physics step spent out of range, because
	/// ElapsedWaitBackTime &lt; 0 is never true.
	/// </summary>
	float WaitBackDelay = 0.0f;

	public bool IsFixed = false;
	float ElapsedWaitBackTime = 0.0f;

	Vector3 FixedPosition = Vector3.zero;
	Vector3 NextPosition = Vector3.zero;

	protected override void OnInitialized()
	{
		base.OnInitialized();
	}

	public void SetEnemyMoving()
	{
		StartCoroutine(EnemySpawnProcess());
	}
	IEnumerator EnemySpawnProcess()
	{
		SoundManager.PlayEnemyAppearSound();
		// SPAWNED is held only during the early part of the slide and is cleared once the eased
		// progress passes 0.7, which happens about 0.95 s into the 1.5 s.
		Owner.AddUnitStatus(UnitBase.STATUS.SPAWNED);

		var from = BackgroundManager.instance.GetEnemySpawnPoint();
		var to = BackgroundManager.instance.GetEnemyBattlePoint();

		transform.position = from;

		var is_spawned = false;
		float elapsed = 0;
		float duration = 1.5f;

		// Elapsed can overshoot the duration on the last frame, so the position is snapped to the
		// exact destination after the loop.
		while(elapsed <= duration)
		{
			elapsed += Time.smoothDeltaTime;
			var smooth_ratio = Mathf.SmoothStep(0, 1, elapsed / duration);

			transform.position = Vector3.Lerp(from, to, smooth_ratio);

			if(!is_spawned && smooth_ratio > 0.7f)
			{
				if(Owner != null)
					Owner.RemoveUnitState(UnitBase.STATUS.SPAWNED);

				is_spawned = true;
			}


			yield return 0;
		}

		transform.position = to;

		// SetFixedPosition also sets IsFixed, and from then on FixedUpdate starts enforcing the
		// anchor.
		SetFixedPosition(to);
		SetMoveRange(0.3f);

	}

	public void SetFixedPosition(Vector3 pos)
	{
		FixedPosition = pos;
		transform.position = FixedPosition;
		NextPosition = FixedPosition;
		IsFixed = true;

	}

	public void SetMoveRange(float range)
	{
		MoveRange = range;
	}

	public void SetMoveSpeed(float speed)
	{
		MoveSpeed = speed;
	}
	/// <summary>
	/// Rejects idle steps that would leave the circle of MoveRange around the anchor; the base then
	/// drops that idle leg and picks a new target.
	/// </summary>
	protected override bool IsValidPosition(Vector3 next_pos)
	{
		if (Vector3.Distance(FixedPosition, next_pos) > MoveRange)
			return false;

		return true;
	}
	protected override void FixedUpdate()
	{
		base.FixedUpdate();
		// Until an anchor is set, only the base movement runs.
		if (IsFixed == false)
			return;

		if (IsGrab == false)
		{
			// For example, with range 0.3 and the unit 0.5 away, it moves toward the anchor at
			// MoveSpeed units per second and stops as soon as it is back inside 0.3.
			if (Vector3.Distance(transform.position, FixedPosition) > MoveRange)
			{
				if (ElapsedWaitBackTime < WaitBackDelay)
				{
					ElapsedWaitBackTime += Time.smoothDeltaTime;
				}
				else
				{
					var dist = FixedPosition - transform.position;
					var move = dist.normalized * MoveSpeed * Time.smoothDeltaTime;
					rigidbody2D.MovePosition(rigidbody2D.position + (Vector2)move);
				}
			}
			else
			{
				// Resetting the timer here and while the unit is held makes each new excursion
				// wait the full WaitBackDelay again.
				ElapsedWaitBackTime = 0;
			}
		}
		else
		{
			ElapsedWaitBackTime = 0;
		}
	}
}

/*
 * Makes a unit trail another unit at a fixed offset, closing the gap faster on each step it spends
 * out of place. On arrival it rerolls its arrival radius, speed and acceleration.
 * SetTargetPosition must run before FixedUpdate. The base FixedUpdate is never called, so idle,
 * drag and capture handling don't apply.
 */
using UnityEngine;

public class MovePet : MovementBase 
{
	float MoveSpeed = 1.0f;
	float AddVelocity = 0.020f;

	Transform ParentObject;
	Vector3 LocalPosInParent = Vector3.zero;
	bool InPosition = false;
	float InPositionDistance = 0.2f;

	public void SetTargetPosition(UnitBase unit, Vector3 localPosInParent)
	{
		ParentObject = unit.transform;
		LocalPosInParent = localPosInParent;
	}

	protected override void FixedUpdate()
	{
		var global_target = ParentObject.position + LocalPosInParent;

		if (Vector3.Distance(transform.position, global_target) <= InPositionDistance)
		{
			if (InPosition == false)
			{
				// The values are rerolled only on the step the unit first arrives, not while it
				// stays in place.
				InPositionDistance = Random.Range(0.2f, 0.4f);
				MoveSpeed = Random.Range(0.5f, 4.0f);
				AddVelocity = Random.Range(0.002f, 0.05f);

			}

			InPosition = true;
		}
		else
		{
			InPosition = false;
			// Speed grows by AddVelocity per step, e.g. 1.0 + 0.02 reaches 1.2 after ten steps
			// away.
			MoveSpeed = MoveSpeed + AddVelocity;

			transform.position = Vector3.Lerp(transform.position, global_target, Time.smoothDeltaTime * MoveSpeed);
		}
	}
}

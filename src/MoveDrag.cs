/*
 * Movement component that adds nothing of its own; both overrides only defer to the shared base
 * behaviour.
 */
using UnityEngine;

public class MoveDrag : MovementBase 
{
	protected override void OnInitialized()
	{
		base.OnInitialized();
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();
	}
}

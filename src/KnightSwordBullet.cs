/*
 * A spinning sword missile. Before ignition it drifts along its firing direction at a scaled unit
 * speed while turning by a fixed random step every frame.
 */
using UnityEngine;

public class KnightSwordBullet : MissileBullet
{
	Quaternion AddQuat = Quaternion.identity;
	Vector3 SmoothDirection = Vector3.zero;

	protected override void OnInitVariables()
	{
		base.OnInitVariables ();

		SmoothDirection = Vector3.zero;
	}

	protected override void OnFired()
	{
		base.OnFired ();

		// SmoothDirection is read before the random rotation below, so the spin never changes the
		// travel direction.
		SmoothDirection = transform.up;
		AddQuat = Quaternion.Euler(Vector3.forward * Random.Range(-360f, 360f) * Time.smoothDeltaTime);
		transform.rotation = Quaternion.Euler(Vector3.forward * Random.Range(0f, 360f));
	}

	protected override void UpdateBeforeIgnition ()
	{
		// invoke when parent is MissileBullet.
		float timeScale = GetTimeScale();

		// Ignition 되기 이전에는 진행 방향으로 이동한다.
		Vector3 delta = Time.smoothDeltaTime * timeScale * SmoothDirection;
		transform.position += delta;
		transform.localRotation *= AddQuat;
	}
}

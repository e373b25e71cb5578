/*
 * Drifts the object along Direction each physics step, wrapping its height back to TFBegin once it
 * passes below TFEnd.
 */
using UnityEngine;

public class BackgroundObject : MonoBehaviour {
	public float Speed = 0.1f;
	public Vector3 Direction = Vector3.down;

	void Awake () {
		Speed *= 5f;
	}

	void FixedUpdate () {
		transform.position += Direction * Speed * Time.fixedDeltaTime;

		if (transform.position.y < BackgroundManager.TFEnd.position.y) {
			Vector3 tf_cur = transform.position;
			tf_cur.y = BackgroundManager.TFBegin.position.y;
			transform.position = tf_cur;
		}
	}
}

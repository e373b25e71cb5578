/*
 * Scrolls the object down each frame at the shared MoveSpeed, jumping to UpSocket below y -45.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour {
	public static float MoveSpeed = 1.5f;
	public Transform UpSocket;

	void Update () {
		if (transform.position.y <= -45f) {
			transform.position = UpSocket.transform.position;
		}
		
		transform.position += Vector3.down * Time.smoothDeltaTime * MoveSpeed;
	}
}

/*
 * Works only in the editor and destroys itself in play mode. It copies the world position of child
 * "L" or "R" onto the other child, mirrored across world x = 0.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FlipWing : MonoBehaviour {

	Transform L;
	Transform R;
	// Use this for initialization
	void Awake()
	{
		if (Application.isPlaying) Destroy(this);
	}
	void OnEnable () {
		L = gameObject.transform.FindChild("L");
		R = gameObject.transform.FindChild("R");
		
	}

	public void LeftToRight()
	{
		Vector3 vec = L.position;
		vec.x *= -1f;
		R.position = vec;
	}

	public void RightToLeft()
	{
		Vector3 vec = R.position;
		vec.x *= -1f;
		L.position = vec;
	}
}

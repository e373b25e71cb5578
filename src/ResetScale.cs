using UnityEngine;

/// <summary>
/// Keeps the scale an object was made with, so effects that stretch it can put it back.
/// </summary>
public class ResetScale : MonoBehaviour
{
	public Vector3 OrgScale = Vector3.one;

	void Awake()
	{
		OrgScale = transform.localScale;
	}

	public void Reset()
	{
		transform.localScale = OrgScale;
	}
}

/*
 * Returns its object to ResourceLoader's cache LifeTime seconds after each enable; SetLifeTime
 * restarts the countdown with the new duration.
 */
using UnityEngine;
using System.Collections;

public class InvokeDestroy : MonoBehaviour 
{
	[SerializeField]
	public float LifeTime = 1.0f;

	void OnEnable ()
	{
		Execute();
	}

	void OnDisable()
	{
		StopCoroutine("Remove");
	}

	public void SetLifeTime(float life_time)
	{
		this.LifeTime = life_time;
		StopCoroutine("Remove");
		Execute();
	}

	void Execute()
	{
		StartCoroutine("Remove", LifeTime);
	}

	IEnumerator Remove(float life_time)
	{			
		yield return new WaitForSeconds(life_time);

		ResourceLoader.RemoveAsCaching(this.gameObject);
	}
}

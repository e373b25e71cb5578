/*
 * Plays the attached AudioSource clip each time the object is enabled, with volume and pitch
 * optionally randomized once in Awake, then returns the object to ResourceLoader's cache a quarter
 * second after the clip ends.
 */
using UnityEngine;

public class InvokeDestroyAudioClip : MonoBehaviour
{
	[HideInInspector]
	public float DestroyTime;

	AudioSource AS;
	AudioClip Clip;

	public float MinVolume = 1f;
	public float MaxVolume = 1f;

	public float MinPitch = 1f;
	public float MaxPitch = 1f;

	public void GetClipLength()
	{
		DestroyTime = Clip.length;
	}

	void Awake()
	{
		AS = GetComponent<AudioSource>();
		Clip = AS.clip;

		if (MinVolume < MaxVolume)
			AS.volume = Random.Range(MinVolume, MaxVolume);
		if (MinPitch < MaxPitch)
			AS.pitch = Random.Range(MinPitch, MaxPitch);
			
		AS.playOnAwake = false;
	}

	void OnEnable ()
	{	
		AS.Play();
		Invoke("Caching", Clip.length + 0.25f);
	}

	void Caching()
	{
		ResourceLoader.RemoveAsCaching(this.gameObject);
	}

}

/*
 * Plays the scene's BGM clips one after another and loops back to the first, starting muted or
 * unmuted from the saved player setting.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGMPlayer : MonoBehaviour
{
	public List<AudioClip> BGMList = new List<AudioClip>();
	AudioSource ASource = null;
	int CurrentIndex = -1;

	void Awake()
	{
		ASource = GetComponent<AudioSource>();
		ASource.mute = PlayerManager.PlayerAsset.IsMuteBGM;
	}
	
	void Start ()
	{
		PlayBGM();
	}
	
	void PlayBGM ()
	{
		// scene에 지정된 bgm sound를 재생한다.
		// play loop is infinity.

		CurrentIndex++;
		if (CurrentIndex >= BGMList.Count)
			CurrentIndex = 0;

		AudioClip audio_clip = BGMList[CurrentIndex];
		ASource.clip = audio_clip;
		ASource.Play();

		// The next track is scheduled for when this clip ends. BGMList needs at least one clip, or
		// the index lookup throws.
		Invoke("PlayBGM", audio_clip.length);
	}

	public void SetMute(bool is_mute)
	{
		ASource.mute = is_mute;
	}
}

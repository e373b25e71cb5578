/*
 * Plays one-shot effect clips, loaded by name from Resources, through one AudioSource that
 * survives scene loads and is reached via the static instance set in Awake. Static flags hold the
 * mute choices. SetMuteBGM also passes its choice on to a BGMPlayer if one exists. Each named
 * wrapper just hands a fixed clip name to Play.
 */
using UnityEngine;

/// <summary>
/// Plays the game's effect sounds through its AudioSource, and mutes sounds and music as the
/// player chose. Lives across scenes.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public static bool IsMute;
	public static bool IsMuteBGM;

	AudioSource Source;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		Source = GetComponent<AudioSource>();
		// Adds an AudioSource when the object has none, so Play always has a source.
		if (Source == null)
			Source = gameObject.AddComponent<AudioSource>();
	}

	static void Play(string sound_name)
	{
		// Sounds requested while muted, or before any Awake has run, are dropped, not queued.
		if (IsMute || instance == null)
			return;
		// The path is "Sound/" plus the name, so "SndFX_Hit" loads Sound/SndFX_Hit.
		instance.Source.PlayOneShot(Resources.Load("Sound/" + sound_name) as AudioClip);
	}

	public static void SetMute(bool is_mute)
	{
		IsMute = is_mute;
	}

	public static void SetMuteBGM(bool is_mute)
	{
		IsMuteBGM = is_mute;
		// Only the first BGMPlayer found is updated. IsMuteBGM keeps the choice even when none
		// exists.
		BGMPlayer bgm_player = Object.FindObjectOfType<BGMPlayer>();
		if (bgm_player != null)
			bgm_player.SetMute(is_mute);
	}

	public static void PlayUIOpened() { Play("SndUI_Open"); }
	public static void PlayUIClosed() { Play("SndUI_Close"); }
	public static void PlayMixMutantSnd() { Play("SndFX_MixMutant"); }
	public static void PlayMixFinishSnd() { Play("SndFX_MixFinish"); }
	public static void PlayMixFXSnd() { Play("SndFX_Mix"); }
	public static void PlayAquireCoinSnd() { Play("SndFX_Coin"); }
	public static void PlayAquireGemSnd() { Play("SndFX_Gem"); }
	public static void PlayGuardBarrierSnd() { Play("SndFX_Guard"); }
	public static void PlayGambleSound() { Play("SndFX_Gamble"); }
	public static void PlayWaterCannonSnd() { Play("SndFX_WaterCannon"); }
	public static void PlayStartTalk() { Play("SndFX_StartTalk"); }
	public static void PlayBossTalk() { Play("SndFX_BossTalk"); }
	public static void PlayBossSpawned() { Play("SndFX_BossSpawned"); }
	public static void PlayHitSound() { Play("SndFX_Hit"); }
	public static void PlayGameOverSnd() { Play("SndFX_GameOver"); }
	public static void PlayEnemyDeadSound() { Play("SndFX_EnemyDead"); }
	public static void PlayEnemyAppearSound() { Play("SndFX_EnemyAppear"); }
	public static void PlayCountDownSnd() { Play("SndFX_CountDown"); }
}

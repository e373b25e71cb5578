using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Starts the ads service and shows an ad, handing its result to the caller. Lives across scenes.
/// </summary>
public class UnityAdsHelper : MonoBehaviour
{
	public const string GAME_ID = "ads_game";

	public delegate void _CallbackOnFinishedAds(ShowResult result);

	public static UnityAdsHelper instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		Advertisement.Initialize(GAME_ID);
	}

	public static bool isReady(string zone_id = null)
	{
		return Advertisement.IsReady(zone_id);
	}

	public void ShowTestAds(_CallbackOnFinishedAds Recv)
	{
		Advertisement.Show(null, new ShowOptions { resultCallback = result => Recv(result) });
	}
}

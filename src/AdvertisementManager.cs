/*
 * Drops an advertisement item box near the enemy battle point on a repeating timer. Start runs a
 * coroutine that waits and then polls until battle before calling DropADBox, and DropADBox
 * restarts that coroutine, so the drops keep repeating.
 */
using UnityEngine;
using System.Collections;

public class AdvertisementManager : MonoBehaviour
{
	public static AdvertisementManager instance = null;
	
	void Awake()
	{
		instance = this;
	}

	void Start()
	{
        StartCheckAds();
	}

	void StartCheckAds()
	{
		StartCoroutine(CheckDropAdBox());
	}

	IEnumerator CheckDropAdBox()
	{
		// The wait is 120–180 s when an ad is ready or ads are removed, and 240–300 s otherwise.
		if (UnityAdsHelper.isReady() || GoogleManager.instance.IsAdRemoved() == true)
		{
			yield return new WaitForSeconds(Random.Range(120f, 180f));
		}
		else
		{
			yield return new WaitForSeconds(Random.Range(240f, 300f));
		}

		while (GameManager.instance.GameState != GameManager.GAME_STATE.BATTLE)
		{
			yield return new WaitForSeconds(0.5f);
		}

		instance.DropADBox();
	}

	/// <summary>
	/// 화면 상단 좌표에서 광고 박스 드랍...
	/// </summary>
	public void DropADBox()
	{
		var spawn_pos = BackgroundManager.instance.GetEnemyBattlePoint();
		// Vector3.down times a negative range puts the box 1–3 units above the battle point and up
		// to 3 units to either side of it.
		var target_pos = spawn_pos +
            Vector3.right * Random.Range(-3f, 3f)
				+ Vector3.down * Random.Range(-1f, -3f);

		var go = ResourceLoader.QuickInstantiate("Items/ItemBox", target_pos, ResourceLoader.LOAD_OPTION.NONE);
		go.AddComponent<ItemAdvertisement>();

        StartCheckAds();
	}
}

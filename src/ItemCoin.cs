/*
 * Coin item that lasts 60 seconds and is collected on contact with a friendly collider, crediting
 * its amount to the player and missions.
 */
using UnityEngine;

public class ItemCoin : ItemBase
{
	[HideInInspector] public int Coin;

	private static string COIN_STRING = string.Empty;
	/// <summary>
	/// These static timestamps are shared by every coin, so when many coins are collected at once,
	/// at most one sound plays per 0.05 s and one text per 0.025 s.
	/// </summary>
	private static float LastCoinTextTime = 0F;
	private static float LastCoinSndTime = 0F;

	protected override ITEM_TYPE ItemType
	{
		get { return ITEM_TYPE.COIN; }
	}
	protected override float LifeTime
	{
		get { return 60F; }
	}
	public static void RefreshCoinString()
	{
		COIN_STRING = MFUtil.Translation("COIN");
	}

	public void Initialize(int coin)
	{
		Coin = coin;
		if (COIN_STRING == string.Empty)
		{
			COIN_STRING = MFUtil.Translation("COIN");
		}
		// Coins worth 10 or more are drawn at 1.5 scale; for example, 12 gives 1.5 and 9 gives 1.
		transform.localScale = Vector3.one * (coin >= 10 ? 1.5f : 1F);
	}

	protected override void OnReset()
	{
	}

	public override void Aquire ()
	{
		float elapsed_time = Time.time - LastCoinSndTime;
		if (elapsed_time > 0.05f)
		{
			SoundManager.PlayAquireCoinSnd();
			LastCoinSndTime = Time.time;
		}

		if (Time.time - LastCoinTextTime > 0.025f)
		{
			MFUtil.ShowText(COIN_STRING + Coin.ToString("N0"), Color.green, transform.position, 
							0F, MFUtil.INGAME_TEXT_OPTION.SHRINK);
			LastCoinTextTime = Time.time;
		}
		PlayerManager.GiveCoin(Coin);
		MissionManager.instance.OnAquiredCoin(Coin);
		
		UIManager.instance.PlayAquireFX(UIManager.AQUIRE_DESTINATION.GOLD, transform.position);
		RemoveWithHitFX();
	}

	protected override void OnCollisionWithFriend (Collision2D col)
	{
		Aquire();
	}
}

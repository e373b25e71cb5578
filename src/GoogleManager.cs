using UnityEngine;
using System;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// The game's side of the play services: purchases and what the player owns, the stage
/// leaderboard, cloud save and sharing. Lives across scenes.
/// </summary>
public class GoogleManager : MonoBehaviour
{
	public const string STAGE_LEADERBOARD_ID = "stage_leaderboard";

	public static GoogleManager instance;

	bool m_IsDataLoadFinished;
	List<string> PurchasedItems = new List<string>();

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		Billing.QueryInventory(items =>
		{
			PurchasedItems = items;
			m_IsDataLoadFinished = true;
		});
	}

	/// <summary>True once the store has told what the player owns.</summary>
	public bool IsDataLoadFinished() { return m_IsDataLoadFinished; }

	public bool IsPurchased(string item_id) { return PurchasedItems.Contains(item_id); }

	/// <summary>Ads are removed by the remove-ad purchase, recorded in the save or owned at the store.</summary>
	public bool IsAdRemoved()
	{
		if (PlayerManager.PlayerAsset != null && PlayerManager.PlayerAsset.IsPaid)
			return true;
		MFStoreRow row = MFStore.Instance.Rows.Find(e => e._id == "ID_BUY_REMOVE_AD");
		return row != null && IsPurchased(row._itemid);
	}

	public void purchase(string product_id, Action<BillingResult> Recv)
	{
		Billing.Purchase(product_id, result =>
		{
			if (result.isSuccess && !PurchasedItems.Contains(product_id))
				PurchasedItems.Add(product_id);
			Recv(result);
		});
	}

	public void RequestSubmitStageLevel(int stage)
	{
		Leaderboard.ReportScore(STAGE_LEADERBOARD_ID, stage);
	}

	public void ShowStageLeaderboard()
	{
		Leaderboard.Show(STAGE_LEADERBOARD_ID);
	}

	public void ShareImage()
	{
		Share.ShareImage(MFFileUtil.GetSnapshot(), MFUtil.Translation("SHARE_TEXT"));
	}

	public void SaveCloud()
	{
		UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.WAIT);
		CloudSave.Write(MFFileUtil.ToByteArray(PlayerManager.PlayerAsset), is_saved => UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.WAIT));
	}

	/// <summary>The saved bytes replace the save and the game starts over from Loading.</summary>
	public void LoadCloud()
	{
		UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.WAIT);
		CloudSave.Read(bytes =>
		{
			if (bytes == null)
				UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.WAIT);
			else
				MFFileUtil.LoadFromBytes(bytes);
		});
	}
}

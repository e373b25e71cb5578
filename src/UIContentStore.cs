/*
 * Fills the shop list from the MFStore table, reusing grid items for each visible row, and routes
 * each row's button to one of three handlers. Rows with a coin reward go to OnClickExchange, which
 * charges jewels and spreads a stage-based coin reward. Rows with a URL go to OnClickURL, a
 * one-time jewel reward tracked by IsFaceBookLikeFinished. All other rows go to OnClickedBuy,
 * which uses Google billing on mobile and grants the reward directly in the editor. RefreshUI
 * returns early until InitMapping has initialized the form.
 */
using GoogleFu;
using UnityEngine;

public class UIContentStore : UiForm {

	UIScrollView ScrollView;
	UIGrid Grid;

    UIButton BtnClose;

    Object ListItemPrefab;
    Object ListItemExchange;

    UILabel LbTitle;
    UILabel LbDesc;

    public UIContentStore() {
        
    }

    static bool DisablePurchase = true;

    /// <summary>
    /// Tap counter for Btn_Test; OnOpen resets it, so the 20 taps must fall within one opening of
    /// the store.
    /// </summary>
    int click_count = 0;

	/// <summary>
	/// Both the close area and the close button call Close. ListItemPrefab is the template that
	/// RefreshUI clones when the grid has no spare child.
	/// </summary>
	public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type) {
		base.InitMapping(content_type);

        LbTitle = MakeLabel("sLb_Title");
        LbDesc = MakeLabel("sLb_Desc");
		Grid = MakeGrid("Grid");
		ScrollView = MakeScrollView("ScrollView");

		BtnClose = MakeButton("Btn_CloseArea", Close);
		MakeButton("Btn_Close", Close);
        
        MakeButton("Btn_Test", OnTestBtnClicked);


        ListItemPrefab = Resources.Load("UI/ListItems/LI_Store");
        ListItemExchange = Resources.Load("UI/ListItems/LI_Exchange");
	}

    /// <summary>
    /// On reaching 20 taps, and on every tap after that, it schedules a refresh.
    /// </summary>
    void OnTestBtnClicked() {
        ++click_count;
        if (click_count >= 20) {
            DisablePurchase = false;
            RefreshUINextTick();            
        }
    }

	/// <summary>
	/// Rebuilds the list before resetting the scroll position; the open sound plays only once the
	/// form is initialized.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen ();
        RefreshUI();

        if (ScrollView != null)
            ScrollView.ResetPosition();

        click_count = 0;

        if (IsInitialized)
            SoundManager.PlayUIOpened();
    }

	protected override void OnClose()
	{   
		base.OnClose ();

        if (IsInitialized)
            SoundManager.PlayUIClosed();
    }

    /// <summary>
    /// Grants the row's reward amount as jewels once. The flag is set and saved before the URL
    /// opens, so a repeat click returns early, and the refresh then drops the row.
    /// </summary>
    void OnClickURL(MFStoreRow row) {
        if (PlayerManager.PlayerAsset.IsFaceBookLikeFinished)
            return;

        PlayerManager.GiveJewel(row._rewardpriceamount);
        PlayerManager.PlayerAsset.IsFaceBookLikeFinished = true;
        PlayerManager.instance.SaveClient();
        Application.OpenURL(row._url);
        RefreshUINextTick();
    }

    /// <summary>
    /// int.Parse throws unless _buycoststring holds an integer. The coin amount depends on which
    /// exchange row id this is, and the form closes even when the player lacks jewels.
    /// </summary>
    void OnClickExchange(MFStoreRow row) {
        int price = int.Parse(row._buycoststring);
        if (PlayerManager.IsEnoughJewel(price)) {
            if (PlayerManager.UseJewel(price)) {
                if (row._id == MFStore.rowIds.ID_EXCHANGE.ToString()) {
                    StageManager.instance.SpreadCoinReward(MFUtil.GetStageExchangeLevel1());
                }
                else if (row._id == MFStore.rowIds.ID_MORE_EXCHANGE.ToString()) {
                    StageManager.instance.SpreadCoinReward(MFUtil.GetStageExchangeLevel2());
                }
            }
        }

        Close();
    }

	/// <summary>
	/// On mobile every grant happens inside the billing callback after success; the remove-ad
	/// product sets only IsPaid and skips the other rewards. Off mobile, rewards are granted only
	/// in the editor and the form closes either way. The final SaveClient runs right after the
	/// purchase starts, before the callback.
	/// </summary>
	void OnClickedBuy(MFStoreRow row)
	{
		if (MFUtil.IsMobile ()) 
        {
			string prodcutid = row._itemid;
            GoogleManager.instance.purchase (prodcutid, (BillingResult result) => 
	        {

			    if(result.isSuccess) {

				    if(row._id == "ID_BUY_REMOVE_AD") {
					    PlayerManager.PlayerAsset.IsPaid = true;
					    PlayerManager.instance.SaveClient();
					    Close();		
					    return;
				    }

				    PlayerManager.GiveByPriceType((MFDefine.PRICE_TYPE)row._rewardpricetype, row._rewardpriceamount);

				    // An empty _unlockunitid means no unit, and an already unlocked unit is not
				    // added again.
				    if(row._unlockunitid != string.Empty) {
					    if(!PlayerManager.IsUnLockedUnit(row._unlockunitid))
						    PlayerManager.AddToUnlockUnit(row._unlockunitid);
				    }

				    // Any positive _openslotcount triggers a single ExtendSlotCount call, whatever
				    // its size.
				    if(row._openslotcount > 0) {
					    PlayerManager.ExtendSlotCount();
				    }

				    PlayerManager.instance.SaveClient();
				    Close();

            } else {
				    DebugLabel.AddText(result.message);
            }
				
			});
		} 		
		else 
		{
            if (Application.isEditor)
            {
                if (row._id == "ID_BUY_REMOVE_AD")
                {
                    PlayerManager.PlayerAsset.IsPaid = true;
                    PlayerManager.instance.SaveClient();
                    Close();
                    return;
                }

                PlayerManager.GiveByPriceType((MFDefine.PRICE_TYPE)row._rewardpricetype, row._rewardpriceamount);

                if (row._unlockunitid != string.Empty)
                {
                    if (!PlayerManager.IsUnLockedUnit(row._unlockunitid))
                        PlayerManager.AddToUnlockUnit(row._unlockunitid);
                }

                if (row._openslotcount > 0)
                {
                    PlayerManager.ExtendSlotCount();
                }

            }

			Close ();
		}        

        PlayerManager.instance.SaveClient();
	}
		

	/// <summary>
	/// Pools grid children by hiding them all, reusing them in order and cloning only when they run
	/// out. With 5 children and 7 visible rows, children 0–4 are reused and two are added; with 9
	/// children and 7 rows, the last two stay hidden.
	/// </summary>
	public override void RefreshUI()
	{
		if (!IsInitialized)
			return;

        LbTitle.text = MFUtil.Translation("SHOP");
        LbDesc.text = MFUtil.Translation("DESCRIPTION") + " : " + MFUtil.Translation("STORE_DESC_TEXT");

        int active_child_count = 0;
        int total_child_count = MFUtil.SetActiveChildAll(Grid.gameObject, false);
		for (int i = 0; i < MFStore.Instance.Rows.Count; i++) 
		{
			MFStoreRow row = MFStore.Instance.Rows [i];

            // Skipped rows use no grid child, so active_child_count counts only visible items.
            if (row._id == "ID_FACEBOOK_LIKE" && PlayerManager.PlayerAsset.IsFaceBookLikeFinished)
                continue;

            if (row._id == "ID_BUY_REMOVE_AD" && GoogleManager.instance.IsAdRemoved())
                continue;

            GameObject item_list = null;
            if (active_child_count < total_child_count) {
                item_list = Grid.GetChild(active_child_count).gameObject;
                item_list.SetActive(true);
            }
            else {
                item_list = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);                
            }
            ++active_child_count;

            UISprite icon = MFUtil.MakeSprite(item_list, "Icon_Price");
            MFUtil.SetPriceIcon((MFDefine.PRICE_TYPE) row._buypricetype, icon);

            UIButton btn_item = MFUtil.MakeComponent<UIButton>(item_list, "Btn_Upgrade");
                     
            // URL rows keep a translation key in _buycoststring, while other rows show it as
            // written.
            string price = row._url == string.Empty ?
                 row._buycoststring : MFUtil.Translation(row._buycoststring);                
            MFUtil.MakeLabel(item_list, "Lb_CoinPrice").text = price;
            
            // One-plus-one rows show the amount split in half, e.g. 1000 shows as "500 + 500".
            string rewardprice = row._oneplusone ? (row._rewardpriceamount / 2).ToString("N0") + " + " + (row._rewardpriceamount / 2).ToString("N0") : row._rewardpriceamount.ToString("N0");            
            // Exchange rows replace the table amount with the stage-based value that
            // OnClickExchange pays.
            if(row._id == MFStore.rowIds.ID_EXCHANGE.ToString()) {
                rewardprice = MFUtil.GetStageExchangeLevel1().ToString("N0");
            }
            else if(row._id == MFStore.rowIds.ID_MORE_EXCHANGE.ToString()) {
                rewardprice = MFUtil.GetStageExchangeLevel2().ToString("N0");
            }            

            MFUtil.MakeLabel(item_list, "Lb_Desc").text = MFUtil.Translation(row._description, new string[] {
                rewardprice                
            });


            UISprite icon_thumb = MFUtil.MakeSprite(item_list, "Icon_Thumb");
            icon_thumb.spriteName = row._spritename;
            
            icon_thumb.MakePixelPerfect();

            MFUtil.FindObject(item_list,"Icon_OnePlusOne").SetActive(row._oneplusone);

            bool use_tag = row._tagtext != string.Empty;
            MFUtil.FindObject(item_list, "Icon_Sale").SetActive(use_tag);
            if(use_tag)
                MFUtil.MakeLabel(item_list, "Lb_Sale").text = MFUtil.Translation(row._tagtext);
            

            MFUtil.MakeLabel(item_list, "Lb_BonusDesc_1").text = MFUtil.Translation(row._bonusdescription1,new string[] {row._param1});

            // The slot bonus text is blanked on every row once slots are extended.
            bool extend_slot = PlayerManager.IsSlotExtended();
            if (extend_slot)
                MFUtil.MakeLabel(item_list, "Lb_BonusDesc_2").text = string.Empty;
            else
                MFUtil.MakeLabel(item_list, "Lb_BonusDesc_2").text = MFUtil.Translation(row._bonusdescription2, new string[] { row._openslotcount.ToString("N0") });

            // Pooled items keep the handlers from the previous refresh; clearing them stops one
            // click from firing several handlers.
            btn_item.onClick.Clear();

            // Coin rewards are paid for in jewels, so the button is enabled only when the player
            // holds the parsed _buycoststring amount.
            if (row._rewardpricetype == (int)MFDefine.PRICE_TYPE.COIN
                || row._rewardpricetype == (int)MFDefine.PRICE_TYPE.COIN_BY_WAVE) {                
                btn_item.isEnabled = PlayerManager.IsEnoughJewel(int.Parse(row._buycoststring));
                EventDelegate.Add(btn_item.onClick, () => { OnClickExchange(row); });
            }
            else {           
                if (row._url != string.Empty) {
                    btn_item.isEnabled = !PlayerManager.PlayerAsset.IsFaceBookLikeFinished;
                    EventDelegate.Add(btn_item.onClick, () => { OnClickURL(row); });
                }
                else {
                    EventDelegate.Add(btn_item.onClick, () => { OnClickedBuy(row); });
                }
            }     
			
			UILabel lb_btn_item = MFUtil.MakeLabel (item_list, "Lb_Purchase");
			// Rows priced as OTHER always get an enabled button, overriding the checks above; the
			// label text is the same in both branches.
			if (row._buypricetype == (int)MFDefine.PRICE_TYPE.OTHER) 
			{
                btn_item.isEnabled = true;
                lb_btn_item.text = MFUtil.Translation("PURCHASE");                
            } 
			else 
			{
				lb_btn_item.text = MFUtil.Translation ("PURCHASE");
			}
        }
        // Asks the grid to lay out the reused and newly added children.
        Grid.repositionNow = true;
    }
}

/*
 * Builds the mission list window. When it opens, it fills a grid with one row per player mission,
 * reusing existing rows and creating new ones from the loaded prefab only when it runs out.
 * Missions ready to claim are sorted to the top, and two mission types get no row. Claiming a
 * reward disables every shown claim button and asks the mission to finish. On success it plays a
 * sound and schedules a rebuild for the next tick, which sets each button again from the new
 * mission states.
 */
using GoogleFu;
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class UIContentMissions : UiForm
{
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private UIButton BtnClose;
    /// <summary>
    /// Gold-tan tint for the description and progress labels of claimable missions; all other
    /// missions use gray.
    /// </summary>
    private Color ActivatedDescColor = new Color(190.0f / 255.0f, 156.0f / 255.0f, 95.0f / 255.0f);

    private UnityEngine.Object ListItemPrefab;

    /// <summary>
    /// Claim buttons of the rows built by the last RefreshUI, kept so that one claim can lock all
    /// of them at once.
    /// </summary>
    private List<UIButton> activated_btns = new List<UIButton>();

    private UILabel LbTitle;
    private UILabel LbDesc;

    #region Ui Mapping
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        LbTitle = MakeLabel("sLb_Title");
        LbDesc = MakeLabel("sLb_Desc");
        Grid = MakeGrid("Grid");
        ScrollView = MakeScrollView("ScrollView");
        BtnClose = MakeButton("Btn_CloseArea", Close);

        MakeButton("Btn_Close", Close);

        // Loaded once here; RefreshUI instantiates it only for rows beyond the children already
        // under Grid.
        ListItemPrefab = Resources.Load("UI/ListItems/LI_Mission");
    }



    protected override void OnOpen()
    {
        base.OnOpen();

        RefreshUI();

        if (ScrollView != null)
            ScrollView.ResetPosition();

        if (IsInitialized)
            SoundManager.PlayUIOpened();
    }

    protected override void OnClose()
    {
        base.OnClose();

        if (IsInitialized)
            SoundManager.PlayUIClosed();
    }

    void OnReceiveReward(PlayerManager.PlayerMission mission_data)
    {
        // Locks every visible claim button first, so further clicks cannot claim another mission
        // before the list is rebuilt.
        activated_btns.ForEach(e => e.isEnabled = false);

        bool is_finished = mission_data.FinishMission();

        if (is_finished == true)
        {
            SoundManager.PlayMixMutantSnd();
            RefreshUINextTick();
        }
    }
    #endregion


    public override void RefreshUI()
    {
        if (!IsInitialized)
            return;

        LbTitle.text = MFUtil.Translation("MISSION");
        LbDesc.text = MFUtil.Translation("DESCRIPTION") + " : " + MFUtil.Translation("MISSION_DESC_TEXT");

        var PlayerAsset = PlayerManager.GetPlayerAsset();

        // Hides all existing rows; the code treats the returned count as the number of rows it can
        // reuse. For example, 4 old rows and 6 listed missions reuse 4 and create 2.
        int used_cnt = MFUtil.SetActiveChildAll(Grid.gameObject, false);

        activated_btns.Clear();

        // Sorting on a bool key puts ENABLE_FINISH missions (true) first. OrderByDescending is
        // stable, so missions keep their stored order within each group.
        List<PlayerManager.PlayerMission> mission_list = PlayerAsset.PlayerMissions.OrderByDescending(e => e.State == MFDefine.MISSION_STATE.ENABLE_FINISH).ToList();

        int li_idx = 0;

        for (int i = 0; i < mission_list.Count; ++i)
        {
            var mission_data = mission_list[i];

            if (mission_data == null)
            {
                Debug.LogError("mission_data is null.");
                continue;
            }

			// Missions of these two types get no row and do not advance li_idx.
			if (mission_data.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.FAIL_COUNT ||
				mission_data.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.SUCCESS_COUNT) {
				continue;
			}

            GameObject item = null;
            // li_idx counts only reused rows; once it reaches used_cnt, each further mission
            // appends a new prefab instance.
            if (li_idx < used_cnt)
            {
                item = Grid.GetChild(li_idx++).gameObject;
                item.SetActive(true);
            }
            else
                item = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);

            UIButton btn_upgrade = MFUtil.MakeComponent<UIButton>(item, "Btn_Upgrade", false);

            UISprite icon = MFUtil.MakeSprite(item, "Icon_Price");
            UILabel lb_coin = MFUtil.MakeLabel(item, "Lb_CoinPrice");

            bool is_enable_receive = mission_data.State == MFDefine.MISSION_STATE.ENABLE_FINISH;

            // Finished missions' buttons are listed too, but they are already disabled.
            activated_btns.Add(btn_upgrade);

            if (mission_data.State == MFDefine.MISSION_STATE.FINISHED)
                btn_upgrade.isEnabled = false;
            else
            {
                MFUtil.SetPriceIcon((MFDefine.PRICE_TYPE)mission_data.MissionRow._rewardpricetype, icon);
                icon.MakePixelPerfect();
                lb_coin.text = mission_data.MissionRow._rewardpriceamount.ToString("N0");
                icon.gameObject.SetActive(true);
                lb_coin.gameObject.SetActive(true);
                btn_upgrade.isEnabled = is_enable_receive;
                // Reused rows keep handlers from earlier refreshes, so the list is cleared before
                // adding. mission_data is declared inside the loop, so each lambda binds its own
                // mission.
                btn_upgrade.onClick.Clear();
                if(is_enable_receive)
                    EventDelegate.Add(btn_upgrade.onClick, () => 
                    {
                        if (is_enable_receive)
                            OnReceiveReward(mission_data);
                    });
            }

            MFUtil.MakeLabel(item, "Lb_Reward").text = MFUtil.Translation("REWARD");

            UILabel lb_desc = MFUtil.MakeLabel(item, "Lb_Desc");
            lb_desc.text = MFUtil.Translation(mission_data.Description, mission_data.MissionRow._count.ToString("N0"));
            lb_desc.color = mission_data.State == MFDefine.MISSION_STATE.ENABLE_FINISH ? ActivatedDescColor : Color.gray;

            UILabel lb_cnt = MFUtil.MakeLabel(item, "Lb_Count");
            lb_cnt.text = MFUtil.Translation("MISSION_PROCESS") + " : (" + mission_data.Count.ToString("N0") + "/" + mission_data.MissionRow._count.ToString("N0") + ")";
            lb_cnt.color = mission_data.State == MFDefine.MISSION_STATE.ENABLE_FINISH ? ActivatedDescColor : Color.gray;
        }

        // The flag makes the grid lay out the rows on its next update, after all rows are active.
        Grid.repositionNow = true;
    }
}

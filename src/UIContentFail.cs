/*
 * A defeat screen that offers a retry or a give-up that resets progress. OnOpen closes the success
 * form and calls RefreshUI, which fills the texts and sums each unit's final reward into coin and
 * soul stone totals held in fields. Give-up asks for confirmation; RewardForQuit then resets the
 * player data and grants those totals, before the client is saved and the game switches to GIVEUP.
 * Continue switches to RETRY. While the store form is open, the panel under HideRoot stays hidden.
 */
using UnityEngine;

public class UIContentFail : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private UIButton BtnContinue;
    private UIButton BtnQuit;
    private UILabel LbRewardCoin;
    private UILabel LbRewardSoulStone;
    private UILabel Lb_FailTitle;
    private UILabel Lb_ScoreTitle;
    private UILabel Lb_CoinTitle;
    private UILabel Lb_SoulStoneTitle;
    private UILabel Lb_Score;
    private UILabel Lb_Message;
    private UILabel Lb_PriceGuide;
    private UILabel Lb_Retry;
    private UILabel Lb_GiveUp;

    /// <summary>
    /// These totals are only as current as the last RefreshUI, and RewardForQuit reads them as they
    /// were then.
    /// </summary>
    private int total_coin;
    private int total_soul_stone;
    // ### REF. FROM INSPECTOR ###
    private GameObject RootPanel;

    public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping (content_type);

        RootPanel = FindObject("HideRoot");

        BtnContinue = MakeButton("Btn_Continue", OnContinue);
        BtnQuit =  MakeButton("Btn_Quit", OnQuit);

        LbRewardCoin = MakeLabel("Lb_Reward_Coin");
        LbRewardSoulStone = MakeLabel("Lb_Reward_SoulStone");
        Lb_FailTitle = MakeLabel("sLb_Fail");
        Lb_ScoreTitle = MakeLabel("sLb_Score");
        Lb_CoinTitle = MakeLabel("sLb_Reward_Coin");
        Lb_SoulStoneTitle = MakeLabel("sLb_Reward_SoulStone");
        Lb_PriceGuide = MakeLabel("Lb_Price");
        Lb_Score = MakeLabel("Lb_Score");
        Lb_Message = MakeLabel("Lb_FailGuide");
        Lb_Retry = MakeLabel("Lb_Retry");
        Lb_GiveUp = MakeLabel("Lb_Giveup");
    }

    void Start()
    {
        // Store에서 Success에 등록할 이벤트가 가져오는 바람에 Success가 숨겨진다. 때문에 미리 등록.
        // 상점에 가서 업그레이드를 했어도 어차피 그 Trigger의 주관자가 UIContentFail이기에 Success에서 다루지 않는다.
        var store = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.STORE);
        store.AddEventOnOpend(OnOpenStore);
        store.AddEventOnClosed(OnCloseStore);
    }

    void OnOpenStore()
    {
        RootPanel.SetActive(false);
    }

    void OnCloseStore()
    {
        RootPanel.SetActive(true);
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        var success_form = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.SUCCESS);

        if(success_form != null)
        {
            success_form.Close();
        }

        RefreshUI();
    }

    private void OnContinue()
    {
        GameManager.instance.ChangeState(GameManager.GAME_STATE.RETRY);
        Close();
    }

    public void RewardForQuit()
    {
        PlayerManager.ResetData();
        // This runs after ResetData, so the coin balance becomes 110 plus the summed gold; 40 gold
        // from units gives 150.
        PlayerManager.PlayerAsset.m_Coin = 110 + total_coin;
        PlayerManager.GiveSoulStone(total_soul_stone * 1);
    }

    private void OnQuit()
    {
        // CallbackOnQuit is passed as the confirm callback, so nothing is reset until the player
        // confirms.
        UIManager.instance.ShowPopupMessage(MFUtil.Translation("CONFIRM_RESET"), CallbackOnQuit, null);
    }

    private void CallbackOnQuit()
    {
        RewardForQuit();

        // The save runs after the reset and reward, so the stored data is the reset state.
        PlayerManager.instance.SaveClient(true);

        GameManager.instance.ChangeState(GameManager.GAME_STATE.GIVEUP);

        Close();
    }

    public override void RefreshUI()
    {
        if(!IsInitialized)
        {
            return;
        }

        base.RefreshUI();

        // 텍스트.
        Lb_Retry.text = MFUtil.Translation("RETRY");
        Lb_GiveUp.text = MFUtil.Translation("RETURN_TU_START");
        Lb_FailTitle.text = MFUtil.Translation("FAIL_TEXT");
        Lb_ScoreTitle.text = MFUtil.Translation("SCORE");
        Lb_CoinTitle.text = MFUtil.Translation("REWARD_COIN");
        Lb_SoulStoneTitle.text = MFUtil.Translation("REWARD_SOULSTONE");
        Lb_Message.text = MFUtil.Translation("FAIL_TEXT_DESC", new string[] { 10.ToString("N0") } );
        Lb_Score.text = PlayerManager.GetScore().ToString("N0");

        // The totals restart at zero on each refresh, so repeated refreshes do not add up.
        total_coin = 0;
        total_soul_stone = 0;

        for(int i = 0; i < UnitManager.instance.UnitList.Count; ++i)
        {
            var unit = UnitManager.instance.UnitList[i];

            if(unit == null)
            {
                continue;
            }

            // Units with any other price type add nothing to either total.
            if(unit.FinalRewardPriceType == MFDefine.PRICE_TYPE.GOLD)
            {
                total_coin += unit.FinalRewardAmount;
            }
            else if(unit.FinalRewardPriceType == MFDefine.PRICE_TYPE.SOUL_STONE)
            {
                total_soul_stone += unit.FinalRewardAmount;
            }
        }

        LbRewardCoin.text = total_coin.ToString("N0");
        LbRewardSoulStone.text = total_soul_stone.ToString("N0");
        Lb_PriceGuide.text = MFUtil.Translation("CONSUME_DIAMOND", new string[] { 10.ToString("N0") } );
    }
}

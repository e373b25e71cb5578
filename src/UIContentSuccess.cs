/*
 * Shows the result screen after a stage ends, totals the gold and soul stones earned from the
 * player's remaining units, and pays them out once the player confirms. OnOpen clears the payout
 * flag and calls RefreshUI. RefreshUI picks the title and buttons by whether the last stage was
 * cleared, and rebuilds total_coin and total_soul_stone from UnitManager's unit list. The OK
 * button and the give-up Yes button both lead through a translated confirmation popup to
 * OnConfirmNextStage. That method pays the stored totals, saves, moves the game to
 * END_SUCCESS_GAME and closes the form, so RefreshUI must run before the confirmation.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
public class UIContentSuccess : UiForm
{
    private UILabel LbRewardCoin;
    private UILabel LbRewardSoulStone;
    private UIButton BtnOK;

    // 10. 2016-04-26 클리어시 점수보상
    // Score 
    private UILabel Lb_SuccessTitle;
    private UILabel Lb_ScoreTitle;
    private UILabel Lb_CoinTitle;
    private UILabel Lb_SoulStoneTitle;
    private UILabel Lb_Score;
    private UILabel Lb_Message;
    private UILabel Lb_Ok;
    private UILabel Lb_GiveupOK;
    private UILabel Lb_GiveupCancel;

    private UIButton BtnGiveupOK;
    private UIButton BtnGiveupCancel;


    // 60. 2015-04-26 보상텍스트 수정
    private UILabel Lb_UnitSellGuide; // 유닛 판매 시 획득
    private UILabel Lb_AddUnitTitle; // 추가 획득
    private UILabel Lb_AddUnit; // n
    private UILabel Lb_MultSoulStone; // x 2

    // 60. 2015-04-26 추가 보상 단어교체
    private UISprite Icon_Gem;
    private UILabel Lb_RewardGemName;
    private UILabel Lb_RewardGemCount;

    // 60. 2015-04-26 클리어 보상 두배
    private UILabel Lb_Mult;
    /// <summary>
    /// Written only by RefreshUI and paid out by OnConfirmNextStage; both totals restart from zero
    /// on each refresh, so repeated refreshes never accumulate.
    /// </summary>
    private int total_coin;
    private int total_soul_stone;

    // 62. 2015-04-26 도전과제 골드 보상을 중복 지급하지 않기 위한 플래그
    private bool IsRewardReceived;
    /// <summary>
    /// Added to the player's gems on confirmation only when it is not null.
    /// </summary>
    private GoogleFu.MFJewelRow RewardGemRow = null;

    private List<string> UnlockUnitID = new List<string>();
    private GameObject Deco;

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);
        Deco = FindObject("Deco");
        LbRewardCoin = MakeLabel("Lb_Reward_Coin");
        LbRewardSoulStone = MakeLabel("Lb_Reward_SoulStone");

        // 10. 2016-04-26 클리어시 점수보상
        Lb_SuccessTitle = MakeLabel("sLb_Success");
        Lb_ScoreTitle = MakeLabel("sLb_Score");
        Lb_CoinTitle = MakeLabel("sLb_Reward_Coin");
        Lb_SoulStoneTitle = MakeLabel("sLb_Reward_SoulStone");
        Lb_Score = MakeLabel("Lb_Score");
        Lb_Message = MakeLabel("Lb_SuccessGuide");
        Lb_Ok = MakeLabel("Lb_Ok");
        BtnOK = MakeButton("Btn_OK");
        BtnGiveupOK = MakeButton("Btn_Giveup_OK", new EventDelegate.Callback(OnNextStage));
        BtnGiveupCancel = MakeButton("Btn_Giveup_Cancel", new EventDelegate.Callback(Close));
        Lb_GiveupOK = MakeLabel("Lb_Giveup_OK");
        Lb_GiveupCancel = MakeLabel("Lb_Giveup_Cancel");

        // 60. 2015-04-26 보상텍스트 수정
        Lb_UnitSellGuide = MakeLabel("sLb_UnitSellGuide");
        Lb_AddUnitTitle = MakeLabel("Lb_Add_Unit_Title");
        Lb_AddUnit = MakeLabel("Lb_Add_Unit");
        Lb_Mult = MakeLabel("sLb_x2");
        Lb_MultSoulStone = MakeLabel("Lb_Guide_Reward");

        // 60. 2015-04-26 추가 보상 단어교체
        Icon_Gem = MakeSprite("Icon_Gem");
        Lb_RewardGemName = MakeLabel("sLb_Reward_Gem");
        Lb_RewardGemCount = MakeLabel("Lb_Reward_Gem");

        // Btn_OK's one handler is OnNextStage, which asks for confirmation before OnConfirmNextStage.
        MakeButton("Btn_OK", new EventDelegate.Callback(OnNextStage));

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Cleared on every open so each showing of the form can pay its rewards once;
        // OnConfirmNextStage sets it again after paying.
        IsRewardReceived = false;
        RefreshUI();
    }

    // NOTE : 조기 탈출 방지.
    private void OnNextStage()
    {
        // Nothing is paid here; payment waits for the popup, whose confirm callback is
        // OnConfirmNextStage.
        UIManager.instance.ShowPopupMessage(MFUtil.Translation("CONFIRM_KARMA"), this.OnConfirmNextStage, null);
    }
    private void OnConfirmNextStage()
    {
        int current_stage_number = StageManager.CurrentStageInfo.StageNumber;
        bool is_last_stage = (StageManager.instance.TotalStageCount == current_stage_number);

        PlayerManager.PlayerAsset.m_IsHellMode = false;



        // Guards against paying twice if the confirmation runs more than once before the form is
        // opened again.
        if (!IsRewardReceived)
        {
            PlayerManager.ResetData();

            // The check reads m_Coin after ResetData has run. Below a combined 110 the balance is
            // set to exactly 110 instead of adding the reward: 30 held plus 50 earned is 80, so
            // the player ends with 110; 80 held plus 50 earned is 130, so GiveCoin adds the 50.
            if (PlayerManager.PlayerAsset.m_Coin + this.total_coin < 110)
            {
                PlayerManager.PlayerAsset.m_Coin = 110;
            }
            else
            {
                // 60. 2015-04-26 클리어 시 보유중인 소환카드가 팔릴때 골드보상
                PlayerManager.GiveCoin(this.total_coin);
            }

            PlayerManager.GiveSoulStone(this.total_soul_stone);

            if (this.RewardGemRow != null)
            {
                PlayerManager.PlayerAsset.AddGem(RewardGemRow);
            }

            PlayerManager.instance.SaveClient(true);
            IsRewardReceived = true;
        }

        UIManager.MainUI.SetVisibleRestartBtn(false);
        MissionManager.instance.OnKarma();

        GameManager.instance.ChangeState(GameManager.GAME_STATE.END_SUCCESS_GAME);

        Close();
    }

    public override void RefreshUI()
    {
        if (!IsInitialized)
        {
            return;
        }

        base.RefreshUI();

        int current_stage_number = StageManager.CurrentStageInfo.StageNumber;
        // A missing main enemy counts as dead. is_last_stage needs both the final stage number and
        // a dead or absent main enemy, so reaching the last stage with the enemy alive still shows
        // the karma title and the give-up buttons.
        bool is_enemy_dead = (UnitManager.MainEnemy == null || (UnitManager.MainEnemy != null && UnitManager.MainEnemy.IsDead));
        bool is_last_stage = (StageManager.instance.TotalStageCount == current_stage_number && is_enemy_dead);
        int total_stage_count = StageManager.instance.TotalStageCount;

        if (is_last_stage)
        {
            Lb_SuccessTitle.text = MFUtil.Translation("RESULT_STAGE_CLEAR", new string[] { current_stage_number.ToString("N0") });
        }
        else
        {
            Lb_SuccessTitle.text = MFUtil.Translation("RESULT_KARMA");
        }

        // 10. 2016-03-10 클리어시 점수보상
        Lb_ScoreTitle.text = MFUtil.Translation("SCORE");
        Lb_CoinTitle.text = MFUtil.Translation("REWARD_COIN");
        Lb_SoulStoneTitle.text = MFUtil.Translation("REWARD_SOULSTONE");
        Lb_GiveupOK.text = MFUtil.Translation("YES");
        Lb_GiveupCancel.text = MFUtil.Translation("NO");
        // Exactly one set of buttons shows: OK on a cleared last stage, Yes/No otherwise.
        BtnOK.gameObject.SetActive(is_last_stage);
        BtnGiveupOK.gameObject.SetActive(!is_last_stage);
        BtnGiveupCancel.gameObject.SetActive(!is_last_stage);
        Deco.SetActive(true);

        Lb_Message.text = MFUtil.Translation("FINISH_TEXT_DESC");
        Lb_Score.text = string.Format("{0:N0}", PlayerManager.GetScore());
        Lb_Ok.text = MFUtil.Translation("NEXT_DIFFICULTY");


        // 60. 2015-04-26 보상텍스트 수정
        Lb_UnitSellGuide.text = MFUtil.Translation("REWARD_SUMMONS_DESC");

        // mult only feeds the x label and the hidden soul stone text; the multiplier applied to
        // the totals below depends on the stage number instead.
        int mult = (is_last_stage) ? 3 : 2;

        Lb_Mult.text = string.Format("x {0}", mult);

        Lb_MultSoulStone.text = MFUtil.Translation("REWARD_SOULSTONE_MULT", new string[] { mult.ToString() });
        Lb_MultSoulStone.gameObject.SetActive(false);//몬스터 처치관련 비사용


        // 60. 2015-04-26 클리어 보상 2배
        this.total_coin = 0;
        this.total_soul_stone = 0;
        // Null entries, main units and copies are skipped. Gold units add their final reward
        // amount. Soul stone units add their sell price before the last stage and their final
        // reward amount on it. Any other price type adds nothing.
        for (int i = 0; i < UnitManager.instance.UnitList.Count; i++)
        {
            UnitBase unit = UnitManager.instance.UnitList[i];

            if (unit == null || unit.IsMainUnit || unit.IsCopy)
            {
                continue;
            }

            if (unit.FinalRewardPriceType == MFDefine.PRICE_TYPE.GOLD)
            {
                this.total_coin += unit.FinalRewardAmount;
            }
            else if (unit.FinalRewardPriceType == MFDefine.PRICE_TYPE.SOUL_STONE)
            {
                if (!is_last_stage)
                {
                    total_soul_stone += unit.SellPriceAmount;
                }
                else
                {
                    total_soul_stone += unit.FinalRewardAmount;
                }
            }
        }


        // 62. 2015-04-26 클리어 보상 2배
        this.total_coin *= 2;
        this.total_coin += StageManager.CurrentStageInfo.Row._karmarewardcoin;

        // Soul stones triple from stage 100 upward and double below it: 10 collected at stage 120
        // becomes 30, at stage 40 it becomes 20.
        int multiply = (current_stage_number >= 100 ? 3 : 2);
        this.total_soul_stone *= multiply;



        // 62. 2015-04-26 클리어 보상 2배
        this.LbRewardCoin.text = string.Format("{0:N0}", this.total_coin);
        this.LbRewardSoulStone.text = string.Format("{0:N0}", this.total_soul_stone);
    }

}

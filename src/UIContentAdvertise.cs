/*
 * Shows a popup that offers a coin, jewel or skill reward for watching an ad, and hands out that
 * reward. Open reads an AdvertisementData and fills either the coin panel or the skill panel; for
 * a skill reward it picks a random skill and a skill level. The Yes button shows an ad on mobile
 * when one is ready and ads are not removed, and grants the reward only when the ad finishes.
 * Otherwise it grants the reward right away. A free reward also uses up one of the player's
 * FreeGoldCount and refreshes the main screen. GiveReward chooses how to pay out from RewardType.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UIContentAdvertise : UiForm
{
	/// <summary>
	/// Payload passed to Open; RewardValue is the coin or jewel amount, and for SKILL it is the
	/// coin amount paid out together with the skill.
	/// </summary>
	public class AdvertisementData
	{
		public bool IsFreeReward;
		public MFDefine.PRICE_TYPE RewardType;
		public int RewardValue;
		public MFDefine.PLAYER_SKILL SkillType = MFDefine.PLAYER_SKILL.INVALID;
	}

    private GameObject RootCoin;
	private GameObject RootSkill;
	private UISprite IconPriceType;
	private UILabel LbQuestion;
	private UILabel LbRewardText;
	private UISprite IconSkillPriceType;
	private UISprite IconSkillIcon;
    private UISprite IconBox;
    private UILabel LbSkillRewardName;
    private UILabel LbSkillCoinPrice;
    private UILabel LbNo;
    private UILabel LbYes;

	private UIContentAdvertise.AdvertisementData AdData;
    /// <summary>
    /// Level handed to AttachInstanceSkillComponent; Open sets it to 5 for most skills and 1 for
    /// LUCKY and INVINCIBLE, and it keeps its last value between opens.
    /// </summary>
    private int UseSkillLevel = 1;

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        RootCoin = this.FindObject("RootCoin");
        RootSkill = this.FindObject("RootSkill");
		IconPriceType = MakeSprite("Icon_PriceType");
		LbRewardText = MakeLabel("Lb_Reward");
        LbQuestion = MakeLabel("Lb_Question");
        IconSkillPriceType = MFUtil.MakeSprite(RootSkill, "Icon_PriceType");
        IconSkillIcon = MFUtil.MakeSprite(RootSkill, "Icon_SkillType");
        IconBox = MakeSprite("Icon_Box");
        LbNo = MakeLabel("Lb_No");
        LbYes = MakeLabel("Lb_Yes");

        LbSkillRewardName   = MFUtil.MakeLabel(RootSkill, "Lb_Skill_Reward");
        LbSkillCoinPrice    = MFUtil.MakeLabel(RootSkill, "Lb_Coin_Reward");

        MakeButton("Btn_Yes", () => { OnYes(); });
        MakeButton("Btn_No", () => { OnNo(); });
	}

	public override void Open(object data)
	{
		base.Open (data);
		// base.Open has already activated the form, but before InitMapping the widget fields are
		// unset, so nothing else is filled in.
		if (IsInitialized == false)
			return;

		SoundManager.PlayUIOpened();

		AdData = data as UIContentAdvertise.AdvertisementData;
		if (AdData == null)
		{
			Debug.LogError ("AdData is null");
			this.Close ();
			return;
		}

        // Exactly one of the two panels is visible: the skill panel for SKILL, the coin panel for
        // every other reward type.
        RootCoin.SetActive(AdData.RewardType != MFDefine.PRICE_TYPE.SKILL);
        RootSkill.SetActive(AdData.RewardType == MFDefine.PRICE_TYPE.SKILL);
        if (AdData.RewardType == MFDefine.PRICE_TYPE.SKILL)
        {
            // The int overload of Random.Range excludes its maximum, so values 0 through 6 are
            // drawn and cast to PLAYER_SKILL; if a drawn value matches none of the cases below,
            // the icon, name and UseSkillLevel keep what the previous open set.
            AdData.SkillType = (MFDefine.PLAYER_SKILL)UnityEngine.Random.Range(0, 7);
            switch ( AdData.SkillType )
            {
                case MFDefine.PLAYER_SKILL.CRASH:
                    IconSkillIcon.spriteName = "skill_crash";
                    LbSkillRewardName.text = MFUtil.Translation("CRASH") + " Lv5";
                    UseSkillLevel = 5;
                    break;
                case MFDefine.PLAYER_SKILL.COIN_BOOSTER:
                    IconSkillIcon.spriteName = "skill_lucky";
                    LbSkillRewardName.text = MFUtil.Translation("LUCKY");
                    UseSkillLevel = 1;
                    break;
                case MFDefine.PLAYER_SKILL.CRITICAL_BOOSTER_ALL:
                    IconSkillIcon.spriteName = "skill_critical";
                    LbSkillRewardName.text = MFUtil.Translation("CRITICAL")+ " Lv5";
                    UseSkillLevel = 5;
                    break;
                case MFDefine.PLAYER_SKILL.DEFENCE_BOOSTER_ALL:
                    IconSkillIcon.spriteName = "skill_defence";
                    LbSkillRewardName.text = MFUtil.Translation("DEFENCE") + " Lv5";
                    UseSkillLevel = 5;
                    break;
                case MFDefine.PLAYER_SKILL.GLOBAL_HEAL:
                    IconSkillIcon.spriteName = "skill_heal";
                    LbSkillRewardName.text = MFUtil.Translation("GLOBAL_HEAL") + " Lv5";
                    UseSkillLevel = 5;
                    break;
                case MFDefine.PLAYER_SKILL.SPEED_BOOSTER_ALL:
                    IconSkillIcon.spriteName = "skill_speed";
                    LbSkillRewardName.text = MFUtil.Translation("SPEED") + " Lv5";
                    UseSkillLevel = 5;
                    break;
                case MFDefine.PLAYER_SKILL.UNBEATABLE_ALL:
                    IconSkillIcon.spriteName = "skill_invincible";
                    LbSkillRewardName.text = MFUtil.Translation("INVINCIBLE");
                    UseSkillLevel = 1;
                    break;
            }

            // A skill reward also pays RewardValue in coins (see GiveReward), so the skill panel
            // shows that amount as well.
            LbSkillCoinPrice.text = AdData.RewardValue.ToString("N0") + " " + MFUtil.Translation("COIN");
        }
        else
        {
            MFUtil.SetPriceIcon(AdData.RewardType, IconPriceType);
            // Only GOLD and JEWEL set the reward text; any other non-skill type leaves the label
            // as it was.
            switch (AdData.RewardType)
            {
                case MFDefine.PRICE_TYPE.GOLD: LbRewardText.text = AdData.RewardValue.ToString("N0") + " " + MFUtil.Translation("COIN"); break;
                case MFDefine.PRICE_TYPE.JEWEL: LbRewardText.text = AdData.RewardValue.ToString("N0") + " " + MFUtil.Translation("JEWEL"); break;
            }
        }
        // RefreshUI sets the button captions and picks the ad or ad-free question text to match
        // what OnYes will do.
        RefreshUI();
    }

    protected override void OnClose()
    {

	}

    private void OnYes()
    {
        // Mobile decides between the ad-free grant, showing an ad, or granting directly when no ad
        // is ready; off mobile the reward is always granted at once.
        if ( MFUtil.IsMobile() )
        {
            if (GoogleManager.instance.IsAdRemoved())
            {
                OnCallbackInGame();
                Close();
                return;
            }
            else
            {
                 if ( UnityAdsHelper.isReady(null) )
                {
                    // The reward is not given here; OnResultAds grants it only after the ad has
                    // finished.
                    UnityAdsHelper.instance.ShowTestAds(new UnityAdsHelper._CallbackOnFinishedAds(OnResultAds));
                }
                else
                {
                    // No ad is ready, so the reward is granted anyway, and a free reward still
                    // uses up one FreeGoldCount before the form closes.
                    if (AdData.IsFreeReward)
                    {
                        if (PlayerManager.PlayerAsset.FreeGoldCount > 0)
                        {
                            UiForm form = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN);
                            if (form != null)
                            {
                                UIContentMain main = form as UIContentMain;
                                if (main != null)
                                {
                                    PlayerManager.PlayerAsset.FreeGoldCount--;
                                    main.RefreshFreeGoldCount();
                                }
                            }
                        }
                    }
                    OnCallbackInGame();
                    Close();
                    return;
                }
            }
        }
        else
        {
            OnCallbackInGame();
        }

        // Reached after an ad starts or after an off-mobile grant, so with an ad the free count
        // drops when the ad is shown, not when it finishes.
        if (AdData.IsFreeReward)
        {
            if (PlayerManager.PlayerAsset.FreeGoldCount > 0)
            {
                UiForm form = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN);
                if (form != null)
                {
                    UIContentMain main = form as UIContentMain;
                    if (main != null)
                    {
                        PlayerManager.PlayerAsset.FreeGoldCount--;
                        main.RefreshFreeGoldCount();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Only a finished ad grants the reward (OnCallbackInGame also closes the form); a failed or
    /// skipped ad closes the form with nothing given.
    /// </summary>
    private void OnResultAds(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                OnCallbackInGame();
                break;
            case ShowResult.Failed:
                this.Close();
                break;
            case ShowResult.Skipped:
                this.Close();
                break;
        }
    }
    
    private void OnNo()
    {
        Close();
    }

	private void GiveReward( )
    {
		switch (AdData.RewardType)
		{
			case MFDefine.PRICE_TYPE.GOLD: StageManager.instance.SpreadCoinReward (AdData.RewardValue); break;
			case MFDefine.PRICE_TYPE.JEWEL: PlayerManager.GiveJewel(AdData.RewardValue); break;
            // The skill component is looked up by the enum member's name and attached to the main
            // hero at UseSkillLevel; the coin amount is then paid out as well.
            case MFDefine.PRICE_TYPE.SKILL:
                {
                    (UnitManager.MainHero as Unit).AttachInstanceSkillComponent(AdData.SkillType.ToString(), UseSkillLevel);
                }
                StageManager.instance.SpreadCoinReward(AdData.RewardValue);
                break;
        }
	}
    
    /// <summary>
    /// Grants first and then closes; Close plays the reverse tween, and the form hides when that
    /// tween ends.
    /// </summary>
    private void OnCallbackInGame()
    {
        GiveReward();
        this.Close();
    }

    public override void RefreshUI()
    {
        if (IsInitialized == false)
            return;
        
        base.RefreshUI();
        LbYes.text = MFUtil.Translation("YES");
        LbNo.text = MFUtil.Translation("NO");

        // The ad question is shown only when an ad will really play on mobile; otherwise the free
        // message tells the player the reward comes without one.
        if ( MFUtil.IsMobile() )
        {
            if( !GoogleManager.instance.IsAdRemoved() && UnityAdsHelper.isReady(null) )
            {
                LbQuestion.text = MFUtil.Translation("AD_MESSAGE");
            }
            else
            {
                LbQuestion.text = MFUtil.Translation("AD_FREE_MESSAGE");
            }
        }
        else
        {
            LbQuestion.text = MFUtil.Translation("AD_MESSAGE");
        }

    }
}

/*
 * Drives the main in-game HUD: it binds the on-screen widgets once in InitMapping, registers for
 * unit, game-state and popup events in Start, and refreshes currencies, HP bars, unit counts and
 * summon-button states every frame in Update. InitMapping must run before Start, because Start and
 * ResetUI write straight into fields that InitMapping assigns; Update waits on IsInitialized. Two
 * long-running coroutines share state with public callers: UpdateGuideMessage drains the GuideList
 * that AddGuideMessage fills, and CheckFreeReward polls the ad-gold counter stored in
 * PlayerManager. Score and boss-banner animations are also coroutines, each guarded by a field
 * (score_index, is_processing) so that overlapping calls do not fight over the same label or
 * panel.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class UIContentMain : UiForm
{
    /// <summary>
    /// Controls where a guide message enters the queue; AddGuideMessage queues only SHOW_NOW and
    /// RESERVE, so a WAIT_DESTROY message passed there is never stored.
    /// </summary>
    public enum GUIDE_MESSAGE_OPTION
    {
        RESERVE,
        SHOW_NOW,
        WAIT_DESTROY,
    }

    /// <summary>
    /// A queued guide line; Message is a translation key (it goes through MFUtil.Translation when
    /// shown), and Duration is in seconds, counted in the 0.5-second steps of UpdateGuideMessage.
    /// </summary>
    public class GUIDE_TEXT_INFO
    {
        public string Message = string.Empty;
        public float Duration = 0f;
        public GUIDE_MESSAGE_OPTION Option = GUIDE_MESSAGE_OPTION.RESERVE;

        public GUIDE_TEXT_INFO(string msg, float duration, GUIDE_MESSAGE_OPTION option)
        {
            Message = msg;
            Duration = duration;
            Option = option;
        }
    }

    /// <summary>
    /// Starts true; ToggleFold plays the fold tween forward while this is true and then flips it,
    /// and SetVisibleNewFold shows the badge only while it is false.
    /// </summary>
    private bool IsMenuOpened = true;
    private UILabel LbStage;
    private UILabel LbSubStage;
    private UILabel LbRemainTime;
    private UISlider PbRemainTime;
    private UILabel LbRemainHP;
    private UISlider PbRemainHP;
    private UISlider PbTraceHP;
    private UISprite IconCoin;
    private UISprite IconJewel;
    private UISprite IconSoulstone;
    private UILabel LbCoin;
    private UILabel LbJewel;
    private UILabel LbSoulStone;
    private UILabel LbTotalDPS;
    private UILabel LbTopStage;
    private UILabel LbUnitCount;
    private UILabel LbSubStageCount;
    private UIButton BtnBuyLowGrade;
    private UIButton BtnBuyMidGrade;
    private UIButton BtnBuyHighGrade;
    private UIButton BtnUpgrade;
    private UIButton BtnGem;
    private UILabel Lb_Gem;
    private UIButton BtnCollection;
    private UIButton BtnExchange;
    private UIButton BtnOption;
    private UIButton BtnRanking;
    private UIButton BtnQuest;
    private UIButton BtnShop;
    private UIButton BtnGuideBook;
    private UIButton BtnResetUpgrade;
    private UIButton BtnRestart;

    private UILabel Lb_Karma;
    private UILabel Lb_Score;
    private UILabel Lb_Difficulty;
    private UILabel Lb_AddScore;

    private TweenAlpha TweenAlphaSelectedUnit;
    private UISprite IconUnit;
    private UILabel LbUnitName;
    private UILabel LbLevel;
    private UILabel LbDps;
    private UILabel LbSkill;
    private UILabel LbSelectedUnitHP;
    private UISlider PbHP;
    private UnitBase m_SelectedUnit;
    private GameObject RootUnitInfo;

    private GameObject SelectionArrow;

    private TweenScale LowBtnTween;
    private TweenScale MidBtnTween;

    private UILabel LbLowSummon;
    private UILabel LbLowPrice;
    private UILabel LbLowGrade;

    private UILabel LbMidSummon;
    private UILabel LbMidPrice;
    private UILabel LbMidGrade;

    private UISprite IconLowCoin;
    private UISprite IconMidCoin;

    private UILabel LbGuide;
    private UISprite IconLGuide;

    private UIInput IpFixedDps;
    private UIButton BtnClearFixedDps;
    private UIInput IpTime;

    private UIPanel PanelBossAppear;
    private UILabel Lb_BossAppear;
    private UITweener[] BossAppearTweens;

    private UIButton Btn_AdGold;
    private UIButton Btn_TimeRewardGold;
    private UILabel Lb_AdGold;
    private UILabel Lb_TimeReward;

    public static UIPanel PanelVignetting;
    public static UIPanel PanelPostScreen;
    
    /// <summary>
    /// Set for the whole run of CBossAppear so that a second boss spawn during the banner is
    /// ignored instead of restarting it.
    /// </summary>
    private bool is_processing = false;
    /// <summary>
    /// Pending guide messages, with index 0 shown next; SHOW_NOW entries are inserted at the front,
    /// RESERVE entries appended.
    /// </summary>
    private List<GUIDE_TEXT_INFO> GuideList = new List<GUIDE_TEXT_INFO>();
    private GUIDE_TEXT_INFO CurrentGuideMessage = null;
    private Color DangerCountColor = new Color(1.0f, 0.49803922f, 0f, 1f);

    private TweenPosition TweenFold;
    private UISprite IconNewFold;
    private UISprite IconNewRanking;
    private UISprite IconNewQuest;
    private UISprite IconNewCollection;
    /// <summary>
    /// Incremented by every RefreshScore call; each CRefreshScore keeps the value it saw at start
    /// and stops animating once this moves on.
    /// </summary>
    private int score_index = 0;

    /// <summary>
    /// Selecting a unit when none was selected registers OnReleasedUnit on it and runs the full
    /// selection path; switching between two non-null units only reapplies the displayed data;
    /// assigning null passes through both branches without changing the field.
    /// </summary>
    public UnitBase SelectedUnit
    {
        get { return m_SelectedUnit; }
        set
        {
            if(m_SelectedUnit == value)
                return;

            if(m_SelectedUnit == null && value != null)
            {
                m_SelectedUnit = value;
                value.AddEventOnRemoved(OnReleasedUnit);
                OnSelectedUnit();
            }
            else if(m_SelectedUnit != null && value != null && m_SelectedUnit != value)
            {
                m_SelectedUnit = value;
                OnChangedUnit();
            }
        }
    }


    /// <summary>
    /// Static so other code can clear the red screen overlay without a reference to this form; does
    /// nothing before InitMapping has assigned the panel.
    /// </summary>
    public static void ResetVignetting()
    {
        if(PanelVignetting != null)
            PanelVignetting.alpha = 0;
    }

    /// <summary>
    /// Looks up every widget by child name and sets initial display values; Start, Update and the
    /// refresh methods rely on these fields being assigned first.
    /// </summary>
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        IconLGuide = MakeSprite("Icon_LGuide");
        IconLGuide.gameObject.SetActive(false);

        LbStage = MakeLabel("stage");
        LbSubStage = MakeLabel("Lb_MainStage");
        LbTopStage = MakeLabel("Lb_TopStage");
        LbSubStageCount = MakeLabel("Lb_SubStage");

        PbRemainTime = MakeSlider("Pb_RemainTime");
        PbTraceHP = MakeSlider("Pb_TraceHP");

        LbRemainTime = MFUtil.MakeLabel(PbRemainTime.gameObject, "Lb_RemainTime");
        LbRemainTime.text = string.Empty;

        PbRemainHP = MakeSlider("Pb_RemainHP");
        LbRemainHP = MFUtil.MakeLabel(PbRemainHP.gameObject, "Lb_RemainHP");

        LbUnitCount = MakeLabel("Lb_UnitCount");
        LbUnitCount.text = "0/" + PlayerManager.MaxUnitSlotCount().ToString("N0");

        Lb_Score = MakeLabel("Lb_Score");
        Lb_Difficulty = MakeLabel("Lb_Difficulty");
        Lb_AddScore = MakeLabel("Lb_AddScore");
        Lb_AddScore.text = string.Empty;

        // Daily reset of the ad-gold allowance: once at least one full day has passed since the
        // stored check time, the count returns to 5 and the check time moves to now.
        TimeSpan diff = DateTime.Now - PlayerManager.PlayerAsset.LastFreeGoldCheckTime;
        if(diff.TotalDays >= 1.0d)
        {
            PlayerManager.PlayerAsset.FreeGoldCount = 5;
            PlayerManager.PlayerAsset.LastFreeGoldCheckTime = DateTime.Now;
        }

        Lb_AdGold = MakeLabel("Lb_Ad");
        Lb_AdGold.text = MFUtil.Translation("AD_FREE_GOLD") + " (" + PlayerManager.PlayerAsset.FreeGoldCount + "/" + 5 + ")";
        bool is_active_ad = PlayerManager.PlayerAsset.FreeGoldCount > 0;
        Btn_AdGold = MakeButton("Btn_Ad");
        if(is_active_ad)
        {
            // The click handler is attached only when there are views left, and it rechecks the
            // count at click time because the count can fall to zero after this is wired.
            MakeButton("Btn_Ad", delegate()
            {
                if(PlayerManager.PlayerAsset.FreeGoldCount > 0)
                {
                    SoundManager.PlayUIOpened();
                    MFUtil.AdForGold(true);
                }
            });
        }
        Btn_AdGold.isEnabled = is_active_ad;

        Btn_TimeRewardGold = MakeButton("Btn_TimeReward");
        Btn_TimeRewardGold.gameObject.SetActive(false);

        PbRemainHP.value = 0;
        PbTraceHP.value = 0;

        IconCoin = MakeSprite("Icon_Coin");
        IconJewel = MakeSprite("Icon_Jewel");
        IconSoulstone = MakeSprite("Icon_Soulstone");
        LbCoin = MakeLabel("Lb_Coin");
        LbJewel = MakeLabel("Lb_Jewel");
        LbSoulStone = MakeLabel("Lb_SoulStone");
        
        BtnBuyLowGrade = MakeButton("Btn_BuyLowGrade", OnBuyLowGrade);
        // The price text is written to the Lb_Price child, and the next line keeps a reference to
        // that same child so Update can grey it out.
        MFUtil.MakeLabel(BtnBuyLowGrade.gameObject, "Lb_Price").text = 25.ToString("N0");
        LbLowPrice = MFUtil.MakeLabel(BtnBuyLowGrade.gameObject, "Lb_Price");
        LbLowGrade = MFUtil.MakeLabel(BtnBuyLowGrade.gameObject, "Lb_Grade");
        LbLowSummon = MFUtil.MakeLabel(BtnBuyLowGrade.gameObject, "Lb_Summon");
        IconLowCoin = MFUtil.MakeSprite(BtnBuyLowGrade.gameObject, "Icon_Coin");

        BtnBuyMidGrade = MakeButton("Btn_BuyMidGrade", OnBuyMidGrade);
        MFUtil.MakeLabel(BtnBuyMidGrade.gameObject, "Lb_Price").text = 120.ToString("N0");
        LbMidPrice = MFUtil.MakeLabel(BtnBuyMidGrade.gameObject, "Lb_Price");
        LbMidGrade = MFUtil.MakeLabel(BtnBuyMidGrade.gameObject, "Lb_Grade");
        LbMidSummon = MFUtil.MakeLabel(BtnBuyMidGrade.gameObject, "Lb_Summon");
        IconMidCoin = MFUtil.MakeSprite(BtnBuyMidGrade.gameObject, "Icon_Coin");

        // The scale tweens are the pulsing effect shown when a summon is affordable; they start
        // disabled and Update switches them on or off every frame.
        LowBtnTween = BtnBuyLowGrade.GetComponent<TweenScale>();
        MidBtnTween = BtnBuyMidGrade.GetComponent<TweenScale>();
        LowBtnTween.enabled = false;
        MidBtnTween.enabled = false;

        BtnBuyHighGrade = MakeButton("Btn_BuyHighGrade", OnBuyHighGrade);
        BtnUpgrade = MakeButton("Btn_Upgrade", OnUpgrade);
        
        BtnGem = MakeButton("Btn_Gem", OnGem);
        BtnGem.gameObject.SetActive(false);
        
        BtnRestart = MakeButton("Btn_Karma", OnRestart);
        BtnRestart.gameObject.SetActive(false);

        Lb_Karma = MakeLabel("Lb_Karma");
        Lb_Gem = MakeLabel("Lb_OpenGem");

        BtnCollection = MakeButton("Btn_Collection", OnCollection);
        BtnOption = MakeButton("Btn_Option", OnOption);
        BtnRanking = MakeButton("Btn_Ranking", OnRanking);
        BtnQuest = MakeButton("Btn_Quest", OnQuest);
        BtnShop = MakeButton("Btn_Shop", OnShop);
        BtnGuideBook = MakeButton("Btn_GuideBook", OnGuideBook);

        MakeButton("Btn_Share", OnShare);
        
        LbGuide = MakeLabel("Lb_Guide");
        LbGuide.text = string.Empty;



        LbTotalDPS = MakeLabel("Lb_TotalDPS");

        PanelVignetting = MakePanel("PanelVignetting");
        
        IconNewRanking = MakeSprite("Icon_NewRanking");
        IconNewQuest = MakeSprite("Icon_NewQuest");
        IconNewCollection = MakeSprite("Icon_NewCollection");

        RootUnitInfo = FindObject("Root_UnitInfo");

        IpFixedDps = MakeInput("Input_FixedDps");
        IpTime = MakeInput("Input_Time");
        BtnClearFixedDps = MakeButton("Btn_ClearFixedDps", delegate()
        {
            IpFixedDps.value = string.Empty;
        });

        PanelBossAppear = MakePanel("PanelBoss");
        Lb_BossAppear = MakeLabel("Lb_Appear");

        PanelBossAppear.alpha = 0f;
        // Collected once here so CBossAppear can rewind and replay every tween under the boss
        // panel each time a boss spawns.
        BossAppearTweens = PanelBossAppear.GetComponentsInChildren<UITweener>();

        TweenFold = FindObject("LFold").GetComponent<TweenPosition>();
        MakeButton("Btn_Fold", ToggleFold);
        IconNewFold = MakeSprite("Icon_NewFold");
    }

    /// <summary>
    /// Hooks the unit info, active skill, upgrade and gem-mix popups so that opening any of them
    /// hides the selected-unit panel and the player skill UI, and closing shows them again.
    /// </summary>
    void Start()
    {
        Lb_Score.text = PlayerManager.GetScore().ToString("N0");

        var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO);
        ui.AddEventOnOpend(HideSelectionInfo);
        ui.AddEventOnClosed(ShowSelectionInfo);

        ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.ACTIVE_SKILL_INFO);
        ui.AddEventOnOpend(HideSelectionInfo);
        ui.AddEventOnClosed(ShowSelectionInfo);

        ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UPGRADE);
        ui.AddEventOnOpend(HideSelectionInfo);
        ui.AddEventOnClosed(ShowSelectionInfo);
        
        ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MIX_GEM);
        ui.AddEventOnOpend(HideSelectionInfo);
        ui.AddEventOnClosed(ShowSelectionInfo);

        UnitManager.instance.AddEventOnUnitDead(OnUnitDead);
        UnitManager.instance.AddEventOnUnitRevive(OnUnitRevive);
        UnitManager.instance.AddEventOnUnitSpawned(OnUnitSpawned);
        UnitManager.instance.AddEventOnUnitMixed(OnUnitMixed);

        GameManager.instance.AddEventOnChangedState(OnStateChanged);

        // The guide coroutine runs for the lifetime of this component; messages added before this
        // point simply wait in GuideList.
        StartCoroutine(UpdateGuideMessage());

        ResetUI();

        // Paid builds and players who removed ads never see the ad-gold button, and the polling
        // coroutine is not started for them.
        if(MFDefine.IsPaidVersion || GoogleManager.instance.IsAdRemoved())
            Btn_AdGold.gameObject.SetActive(false);
        else
        {
            Btn_AdGold.gameObject.SetActive(true);
            StartCoroutine(CheckFreeReward());
        }
    }

    void ToggleFold()
    {
        IconNewFold.gameObject.SetActive(false);
        TweenFold.enabled = true;
        if(IsMenuOpened)
            TweenFold.PlayForward();
        else
            TweenFold.PlayReverse();

        IsMenuOpened = !IsMenuOpened;
    }

    public Transform GetIconCoinTransform()
    {
        return IconCoin.transform;
    }

    public Transform GetIconJewelTransform()
    {
        return IconJewel.transform;
    }

    public Transform GetIconSoulstoneTransform()
    {
        return IconSoulstone.transform;
    }

    public Transform GetBtnStoreTransform()
    {
        return BtnShop.transform;
    }

    /// <summary>
    /// Every 3 seconds rewrites the counter label, which also saves the client, then hides the
    /// button and ends once no views remain or ads are removed; otherwise the button is enabled
    /// only while UnityAdsHelper reports an ad ready.
    /// </summary>
    IEnumerator CheckFreeReward()
    {
        while(true)
        {
            RefreshFreeGoldCount();
            yield return new WaitForSeconds(3f);
            if(PlayerManager.PlayerAsset.FreeGoldCount <= 0 || GoogleManager.instance.IsAdRemoved())
            {
                Btn_AdGold.gameObject.SetActive(false);
                yield break;
            }

            Btn_AdGold.gameObject.SetActive(true);
            Btn_AdGold.isEnabled = UnityAdsHelper.isReady(null);
        }
    }

    /// <summary>
    /// Shows the new-content badge on the fold button only while the menu is folded, since an open
    /// menu already shows the per-button badges.
    /// </summary>
    public void SetVisibleNewFold()
    {
        if(IsMenuOpened)
            return;

        IconNewFold.gameObject.SetActive(true);
    }

    public void SetVisibleGemBtn(bool isVisible)
    {
        Lb_Gem.text = MFUtil.Translation("GEM");
        BtnGem.gameObject.SetActive(isVisible);
    }

    public void SetVisibleRestartBtn(bool isVisible)
    {
        Lb_Karma.text = MFUtil.Translation("KARMA");
        BtnRestart.gameObject.SetActive(isVisible);
    }

    /// <summary>
    /// Skipped in paid builds; hides the ad button when the count reaches zero but never shows it
    /// again, which is left to CheckFreeReward. Each call saves the client, including every poll of
    /// CheckFreeReward.
    /// </summary>
    public void RefreshFreeGoldCount()
    {
        if(MFDefine.IsPaidVersion)
            return;

        Lb_AdGold.text = MFUtil.Translation("AD_FREE_GOLD") + " (" + PlayerManager.PlayerAsset.FreeGoldCount + "/" + 5 + ")";
        if(PlayerManager.PlayerAsset.FreeGoldCount <= 0)
            Btn_AdGold.gameObject.SetActive(false);

        PlayerManager.instance.SaveClient(false);
    }

    void OnBossAppear()
    {
        if(is_processing)
            return;

        StartCoroutine(CBossAppear());
    }

    /// <summary>
    /// Falls back to the enemy battle point when the time-reward button was never bound; otherwise
    /// converts the button's UI position to a world position.
    /// </summary>
    public Vector3 GetTimeRewardPosition()
    {
        if(Btn_TimeRewardGold == null)
            return BackgroundManager.instance.GetEnemyBattlePoint();
            
        return MFUtil.Convert2DTo3DPosition(Btn_TimeRewardGold.transform.position);
    }

    /// <summary>
    /// Fades the boss banner in over 1.5 seconds, holds it for 1 second, then fades it out; the
    /// fade-out loop runs until 4 seconds have elapsed while its alpha is still computed against
    /// the 1.5-second duration, for example 0.5 at 0.75 seconds. The panel is forced to 0 at the
    /// end and the guard is released.
    /// </summary>
    IEnumerator CBossAppear()
    {
        is_processing = true;
        SoundManager.PlayBossTalk();
        SoundManager.PlayBossSpawned();
        TalkManager.instance.PlayTalk(UnitManager.MainHero, MFUtil.Translation("TALK_BOSS"), 3);
        Lb_BossAppear.text = MFUtil.Translation("BOSS_APPEAR");
        foreach(var tween in BossAppearTweens)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        float duration = 1.5f;
        float elapsed = 0.0f;
        // Uses the smoothed frame delta, so the fade follows averaged frame times; alpha climbs
        // linearly, for example 0.5 at 0.75 seconds, and is clamped to 1 after the loop.
        while(elapsed <= duration)
        {
            elapsed += Time.smoothDeltaTime;
            PanelBossAppear.alpha = elapsed / duration;
            yield return 0f;
        }
        PanelBossAppear.alpha = 1.0f;

        yield return new WaitForSeconds(1f);

        elapsed = 0.0f;
        while(elapsed <= 4)
        {
            elapsed += Time.smoothDeltaTime;
            PanelBossAppear.alpha = 1f - (elapsed / duration);
            yield return 0f;
        }
        
        PanelBossAppear.alpha = 0f;
        is_processing = false;
    }
    
    /// <summary>
    /// SHOW_NOW jumps to the front of the queue and interrupts the current message on the next
    /// tick; RESERVE waits behind everything already queued.
    /// </summary>
    public void AddGuideMessage(string non_translated_message, float show_time, GUIDE_MESSAGE_OPTION option)
    {
        GUIDE_TEXT_INFO info = new GUIDE_TEXT_INFO(non_translated_message, show_time, option);
        switch(option)
        {
        case GUIDE_MESSAGE_OPTION.SHOW_NOW:
            GuideList.Insert(0, info);
            break;
        case GUIDE_MESSAGE_OPTION.RESERVE:
            GuideList.Add(info);
            break;
        }
    }
    
    /// <summary>
    /// Ticks every 0.5 seconds and adds 0.5 to the shown message's elapsed time after each wait. A
    /// message with Duration 4 is cleared on the tick where elapsed reaches 4, about eight waits
    /// after it appeared, and the next queued message is shown in the same tick without a blank
    /// gap.
    /// </summary>
    IEnumerator UpdateGuideMessage()
    {
        float elapsed_time = 0f;

        while(true)
        {
            if(GuideList.Count > 0)
            {
                var first = GuideList[0];
                // Only a SHOW_NOW at the head interrupts. Its timer restarts from zero even if
                // another message was mid-display. With none displayed, the head shows whatever it is.
                if(first.Option == GUIDE_MESSAGE_OPTION.SHOW_NOW || CurrentGuideMessage == null)
                {
                    CurrentGuideMessage = first;
                    elapsed_time = 0f;
                    LbGuide.text = MFUtil.Translation(first.Message);
                    IconLGuide.gameObject.SetActive(true);
                    GuideList.RemoveAt(0);
                }
            }
            
            // Duration 0 or less clears the message on the same tick it was shown, because elapsed
            // is 0 and the check is inclusive.
            if(CurrentGuideMessage != null && CurrentGuideMessage.Duration <= elapsed_time)
            {
                LbGuide.text = string.Empty;
                IconLGuide.gameObject.SetActive(false);
                elapsed_time = 0f;
                CurrentGuideMessage = null;
                
                if(GuideList.Count > 0)
                {
                    CurrentGuideMessage = GuideList[0];
                    elapsed_time = 0f;
                    LbGuide.text = MFUtil.Translation(CurrentGuideMessage.Message);
                    IconLGuide.gameObject.SetActive(true);
                    GuideList.RemoveAt(0);
                }
            }
            
            yield return new WaitForSeconds(0.5f);
            elapsed_time += 0.5f;
        }
    }

    /// <summary>
    /// Darkens the screen in proportion to dead friendly units, up to an alpha of 0.6; with 4
    /// friends and 1 dead the ratio is 0.25 and the alpha 0.15. With no friendly units the ratio is
    /// 0 and the overlay is cleared.
    /// </summary>
    public void RefreshVignetting()
    {
        var friends = UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND).ToList();
        var dead_count = friends.Count(e => e.IsDead);
        float ratio = friends.Count > 0 ? (float)dead_count / friends.Count : 0f;
        PanelVignetting.alpha = Mathf.Lerp(0, 0.6f, ratio);
    }

    void OnUnitDead(UnitBase unit)
    {
        RefreshUnitCountColor();
    }

    void OnUnitRevive(UnitBase unit)
    {
        RefreshUnitCountColor();
    }

    /// <summary>
    /// Boss spawns start the banner; a non-boss enemy spawning on sub-stage number 29 queues a
    /// 4-second warning at the head of the guide queue, so it is shown at once.
    /// </summary>
    void OnUnitSpawned(UnitBase unit)
    {
        RefreshUnitCountColor();

        if(unit.Team == MFDefine.TEAM.ENEMY)
        {
            // Assumes every ENEMY-team unit is an EnemyUnit; the as-cast yields null for any other
            // type.
            if((unit as EnemyUnit).IsBoss)
                OnBossAppear();
            else if(StageManager.CurrentStageInfo.SubStageNumber == 29)
                AddGuideMessage("BOSS_APPEAR_NEXT_STAGE", 4f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
        }
    }

    void OnUnitMixed(UnitBase unit)
    {
        RefreshUnitCountColor();
    }

    /// <summary>
    /// White when no friend is dead, red when more than half are dead, DangerCountColor otherwise;
    /// with 6 friends, 3 dead gives the danger colour (3 is not above 3.0) and 4 dead gives red.
    /// </summary>
    public void RefreshUnitCountColor()
    {
        var friends = UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND).ToList();
        var dead_count = friends.Count(e => e.IsDead);

        if(dead_count == 0)
            LbUnitCount.color = Color.white;
        else if((friends.Count / 2f) < dead_count)
            LbUnitCount.color = Color.red;
        else
            LbUnitCount.color = DangerCountColor;
    }

    /// <summary>
    /// Returns -1 as the no-value marker for an empty or unparsable input; callers treat a negative
    /// result as no fixed DPS.
    /// </summary>
    public float GetFixedDps()
    {
        if(IpFixedDps.value != string.Empty)
        {
            float value = 0f;
            if(float.TryParse(IpFixedDps.value, out value))
                return value;
            else
                return -1f;
        }
        else
            return -1f;
    }

    /// <summary>
    /// Same -1 convention as GetFixedDps; an empty field also fails to parse and yields -1.
    /// </summary>
    public float GetDebugTime()
    {
        float value = 0f;
        if(float.TryParse(IpTime.value, out value))
            return value;
        return -1f;
    }

    public void SetVisibleNewRanking(bool isVisible)
    {
        IconNewRanking.gameObject.SetActive(isVisible);
    }

    public void SetVisibleNewQuest(bool isVisible)
    {
        IconNewQuest.gameObject.SetActive(isVisible);
        SetVisibleNewFold();
    }

    public void SetVisibleNewCollection(bool isVisible)
    {
        IconNewCollection.gameObject.SetActive(isVisible);
        SetVisibleNewFold();
    }

    /// <summary>
    /// Clears the score and battle bars at game start and before each battle; other states leave
    /// the HUD as it is.
    /// </summary>
    void OnStateChanged(GameManager.GAME_STATE state)
    {
        switch(state)
        {
        case GameManager.GAME_STATE.START_GAME:
        case GameManager.GAME_STATE.READY_FOR_BATTLE:
            {
                ResetUI();
            }
            break;
        }
    }

    void OnOption()
    {
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.OPTION).Open();
    }

    /// <summary>
    /// Reports every summon to the mission tracker, and mutants a second time through
    /// OnSpawnMutant, before playing the summon sound.
    /// </summary>
    void OnUnitGamble(UnitBase unit)
    {
        MissionManager.instance.OnGamble();

        if(unit.IsMutant)
            MissionManager.instance.OnSpawnMutant();

        SoundManager.PlayGambleSound();
    }

    /// <summary>
    /// Spends 25 coins and, only if that succeeds, spawns a random friendly unit at grade 0 with
    /// the extra flag set.
    /// </summary>
    public void OnBuyLowGrade()
    {
        if(PlayerManager.UseCoin(25))
            OnUnitGamble(UnitManager.instance.SpawnRandomUnit(MFDefine.TEAM.FRIEND, 0, true));
    }

    /// <summary>
    /// Spends 120 coins for a summon whose grade comes from MFUnitUtil.GetRandomGrade; nothing
    /// spawns when the coin check fails.
    /// </summary>
    void OnBuyMidGrade()
    {
        if(PlayerManager.UseCoin(120))
        {
            int grade = MFUnitUtil.GetRandomGrade();
            OnUnitGamble(UnitManager.instance.SpawnRandomUnit(MFDefine.TEAM.FRIEND, grade, false));
        }
    }

    void OnBuyHighGrade()
    {

    }

    void OnUpgrade()
    {
        UIManager.instance.OpenUI(MFDefine.UI_CONTENT_TYPE.UPGRADE);
        
    }

    void OnCollection()
    {
        SetVisibleNewCollection(false);
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.COLLECTION).Toggle();
    }

    void OnExchange()
    {

    }

    /// <summary>
    /// Leaderboards exist only on mobile; on other platforms the button does nothing.
    /// </summary>
    void OnRanking()
    {
        if(MFUtil.IsMobile() == false)
            return;

        GoogleManager.instance.ShowStageLeaderboard();
    }

    void OnQuest()
    {
        SetVisibleNewQuest(false);
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MISSION).Toggle();
    }

    void OnShop()
    {
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.STORE).Open();
    }

    void OnGuideBook(){
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.GUIDE_BOOK).Open();
    }

    void OnGem()
    {
        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.MIX_GEM);
    }

    void OnGuideGem()
    {
        // Shows a touch guide whose title and message are fixed strings written here instead of
        // translation keys.
        UIManager.instance.ShowTouchGuide("알림", "보석조합은 [보통] 난이도부터 이용가능합니다.", false);
    }

    void OnRestart()
    {
        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.SUCCESS);
    }

    void OnShare()
    {
        if(MFUtil.IsMobile() == false)
            return;

        GoogleManager.instance.ShareImage();
    }

    /// <summary>
    /// The bar shows the remaining fraction, and the label turns red below 5 seconds, so 4.99 is
    /// red and 5.00 is white.
    /// </summary>
    public void RefreshRemainTime(float remain_time, float max_time)
    {
        PbRemainTime.value = remain_time / max_time;
        LbRemainTime.text = remain_time.ToString("N2") + " (Sec)";
        LbRemainTime.color = remain_time >= 5f ? Color.white : Color.red;
    }

    public void RefreshRemainHP(double remain_hp, double max_hp)
    {
        PbRemainHP.value = (float)(remain_hp / max_hp);
        LbRemainHP.text = remain_hp.ToString("N0") + " HP";
    }
    
    public void SetTotalDPS(float dps)
    {
        LbTotalDPS.text = dps.ToString("N1") + " Dps";
    }

    /// <summary>
    /// Bumping score_index makes any running score animation stop on its next frame; on the last
    /// stage no new animation starts.
    /// </summary>
    public void RefreshScore(int old_score, int new_score)
    {
        score_index++;
        if(StageManager.instance.IsLastStage() == false)
            StartCoroutine(CRefreshScore(old_score, new_score));
    }

    /// <summary>
    /// Counts the score label from old to new while showing the gain; gaps under 100 animate for 2
    /// seconds and larger ones for 3, so a 150-point gain takes 3 seconds. When superseded it
    /// breaks out early and still writes its own final score.
    /// </summary>
    IEnumerator CRefreshScore(int old_score, int new_score)
    {
        var index = score_index;
        var elapsed = 0f;
        var score_gap = Mathf.Abs(new_score - old_score);
        if(score_gap > 0)
            Lb_AddScore.text = "+" + score_gap.ToString("N0");

        var duration = score_gap < 10 ? 2f : (score_gap < 100 ? 2f : 3f);
        while(elapsed <= duration)
        {
            if(index != score_index)
                break;

            elapsed += Time.smoothDeltaTime;
            Lb_Score.text = Mathf.Lerp(old_score, new_score, elapsed / duration).ToString("N0");
            yield return 0;
        }

        Lb_AddScore.text = string.Empty;
        Lb_Score.text = new_score.ToString("N0");
    }

    /// <summary>
    /// Resets score and battle widgets to their idle state; called from Start and on START_GAME and
    /// READY_FOR_BATTLE.
    /// </summary>
    public void ResetUI()
    {
        Lb_AddScore.text = string.Empty;
        Lb_Score.text = "0";

        PbTraceHP.value = 0;
        PbRemainHP.value = 0;
        LbRemainTime.text = string.Empty;
    }

    /// <summary>
    /// Per-frame refresh; returns early until the base form reports initialization, since every
    /// widget field is assigned in InitMapping.
    /// </summary>
    void Update()
    {
        if(IsInitialized == false) 
            return;

        LbCoin.text = PlayerManager.Coin.ToString("N0");
        LbJewel.text = PlayerManager.Jewel.ToString("N0");
        LbSoulStone.text = PlayerManager.SoulStone.ToString("N0");

        if(GameManager.instance.IsBattleMode)
        {
            float current = PbTraceHP.value;
            float remain = PbRemainHP.value;

            // The trace bar drains toward the real HP at 0.3 of full per second, so dropping from
            // 0.8 to 0.5 takes about one second; when HP rises the trace snaps up at once.
            if(current != remain)
            {
                if(current > remain)
                {
                    current -= Time.smoothDeltaTime * 0.3f;
                    if(current < remain)
                        current = remain;
                    PbTraceHP.value = current;
                }
                else
                    PbTraceHP.value = remain;
            }
        }
        else
        {
            PbTraceHP.value = 0;
            PbRemainHP.value = 0;
            LbRemainTime.text = string.Empty;
        }

        var state = GameManager.instance.GameState;
        int unit_count = UnitManager.instance.GetUnitCount(MFDefine.TEAM.FRIEND);
        bool is_fulled_unit = unit_count >= PlayerManager.MaxUnitSlotCount();
        LbUnitCount.text = unit_count + "/" + PlayerManager.MaxUnitSlotCount().ToString("N0");

        // Summons are allowed during battle and in the ready phase, only while a slot is free and
        // coins cover the price; with 100 coins and a free slot the 25-coin button is active and
        // the 120-coin button is grey.
        bool isBattleInProgress = GameManager.instance.IsBattleMode || GameManager.instance.GameState == GameManager.GAME_STATE.READY_FOR_BATTLE;
        bool is_enough_mid_gamble = PlayerManager.Coin >= 120 && !is_fulled_unit && isBattleInProgress;
        bool is_enough_low_gamble = PlayerManager.Coin >= 25 && !is_fulled_unit && isBattleInProgress;

        BtnBuyMidGrade.isEnabled = is_enough_mid_gamble;

        // Gem mixing and upgrading both need more than one friendly unit.
        BtnGem.isEnabled = unit_count > 1;
        BtnUpgrade.isEnabled = unit_count > 1;
        
        LbMidSummon.color = is_enough_mid_gamble ? Color.white : Color.gray;
        LbMidPrice.color = is_enough_mid_gamble ? Color.white : Color.gray;
        LbMidGrade.color = is_enough_mid_gamble ? Color.white : Color.gray;
        IconMidCoin.color = is_enough_mid_gamble ? Color.white : Color.gray;

        BtnBuyLowGrade.isEnabled = is_enough_low_gamble;
        LbLowSummon.color = is_enough_low_gamble ? Color.white : Color.gray;
        LbLowPrice.color = is_enough_low_gamble ? Color.white : Color.gray;
        LbLowGrade.color = is_enough_low_gamble ? Color.white : Color.gray;
        IconLowCoin.color = is_enough_low_gamble ? Color.white : Color.gray;

        if(is_enough_low_gamble)
            LowBtnTween.enabled = true;
        else
        {
            LowBtnTween.enabled = false;
            // Resets the scale when the pulse tween is switched off, so the button does not freeze
            // at whatever size the tween last set.
            BtnBuyLowGrade.transform.localScale = Vector3.one;
        }

        if(is_enough_mid_gamble)
            MidBtnTween.enabled = true;
        else
        {
            MidBtnTween.enabled = false;
            BtnBuyMidGrade.transform.localScale = Vector3.one;
        }

        // Stage text appears only during battle; the sub-stage total label always reads 30
        // whenever stage info exists.
        if(StageManager.CurrentStageInfo != null)
        {
            if(GameManager.instance.IsBattleMode == false)
            {
                LbStage.text = string.Empty;
                LbSubStage.text = string.Empty;
            }
            else
            {
                LbStage.text = MFUtil.Translation("STAGE") + " " + StageManager.CurrentStageInfo.StageNumber.ToString("N0");
                LbSubStage.text = PlayerManager.PlayerAsset.m_SubStage.ToString("N0");
            }

            LbSubStageCount.text = 30.ToString("N0");

            LbTotalDPS.text = UnitManager.instance.GetTotalDps().ToString("N1") + "/" + StageManager.CurrentStageInfo.LimitedDps.ToString("N1") + " Limited Dps";
        }
        else
        {
            LbStage.text = string.Empty;
            LbSubStage.text = string.Empty;
            LbSubStageCount.text = string.Empty;
        }
    }

    /// <summary>
    /// Pushes the game's last selected unit through the SelectedUnit setter, then refreshes HP bar
    /// and text only when a unit is selected.
    /// </summary>
    void UpdateSelectedUnitInfo()
    {
        var unit = GameManager.instance.LastSelectedUnit;
        SelectedUnit = unit;

        if(unit == null)
            return;

        PbHP.value = unit.HPRatio;
        LbSelectedUnitHP.text = unit.HP.ToString("N0") + "/" + unit.MaxHP.ToString("N0");
    }

    void ShowSelectionInfo()
    {
        SetVisibleSelectionInfo(true);
    }

    void HideSelectionInfo()
    {
        SetVisibleSelectionInfo(false);
    }

    /// <summary>
    /// Both the unit info root and the player skill UI are shown or hidden together, so popups that
    /// cover the bottom of the screen hide both.
    /// </summary>
    void SetVisibleSelectionInfo(bool is_visible)
    {
        RootUnitInfo.SetActive(is_visible);

        var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.PLAYER_SKILL);
        if(is_visible)
            ui.Open();
        else
            ui.Close();
    }

    /// <summary>
    /// Places the arrow above the selected unit, raised by the unit's vertical scale plus 0.2 world
    /// units.
    /// </summary>
    void UpdateSelectionArrow()
    {
        if(SelectedUnit == null)
            return;

        SelectionArrow.transform.position = SelectedUnit.transform.position +
            Vector3.up * (SelectedUnit.transform.localScale.y + 0.2f);
    }

    /// <summary>
    /// Called only on the first selection from none; it positions and shows the arrow before fading
    /// in the info panel, so the arrow does not appear at an old position.
    /// </summary>
    void OnSelectedUnit()
    {
        UpdateSelectionArrow();
        SelectionArrow.SetActive(true);

        TweenAlphaSelectedUnit.PlayForward();

        ApplySelectedUnitData();
    }

    void OnChangedUnit()
    {
        ApplySelectedUnitData();
    }

    /// <summary>
    /// Registered as the removal callback of a newly selected unit; it hides the arrow and fades
    /// the panel out but leaves the SelectedUnit field as it is.
    /// </summary>
    void OnReleasedUnit(UnitBase unit)
    {
        SelectionArrow.SetActive(false);

        TweenAlphaSelectedUnit.PlayReverse();
    }

    /// <summary>
    /// Reads SelectedUnit, so it must only run after the setter has stored a non-null unit; the
    /// level is shown one higher than stored, so level 0 displays as 1.
    /// </summary>
    void ApplySelectedUnitData()
    {
        IconUnit.spriteName = SelectedUnit.SpriteName;
        IconUnit.MakePixelPerfect();

        LbUnitName.text = SelectedUnit.UnitName;
        LbDps.text = SelectedUnit.Total_Dps.ToString("N1");
        LbLevel.text = (SelectedUnit.Level + 1).ToString("N0");
        LbSkill.text = SelectedUnit.SkillName;
    }
}

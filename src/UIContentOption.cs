/*
 * Runs the options window: mute toggles, language, cloud save and load, help, quit, share and
 * several external links. Each toggle change goes to the sound manager, is stored in the player
 * asset and is saved at once. The form registers with the language selection form, so whenever
 * that form closes, the new language is applied, every activated form refreshes its text and the
 * player data is saved. Most actions that open another form or run a cloud operation also close
 * this window.
 */
using UnityEngine;
using System.Linq;
using GoogleFu;

public class UIContentOption : UiForm
{
    private UIToggle Tg_Mute;
    private UIToggle Tg_MuteBGM;
    private UILabel Lb_Language;
    private UILabel Lb_Forum;
    private UILabel Lb_Mute;
    private UILabel Lb_MuteBGM;
    private UILabel Lb_ForumDesc;

    private UILabel Lb_Help;
    private UILabel Lb_HelpDesc;

    private UILabel Lb_NaverCafeTitle;
    private UILabel Lb_NaverCafeDesc;

    private UIButton BtnReset;
    private UILabel LbReset;

    private UILabel Lb_ShareTitle;
    private UILabel Lb_ShareDesc;

    private UILabel Lb_Cheerup;

    private UILabel Lb_SaveData;
    private UILabel Lb_LoadData;

    private UILabel Lb_VersionShare;

    private UISprite IconReset1;
    private UISprite IconReset2;

    private UILabel Lb_Quit;
    private UILabel Lb_GivemeStar;

    #region UI Mapping
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        MakeButton("Btn_Cafe", OnGotoCafe);

        Tg_Mute = MakeToggle("Tg_Mute");
        Tg_MuteBGM = MakeToggle("Tg_MuteBGM");
        Lb_Language = MakeLabel("Lb_Language");
        Lb_Forum = MakeLabel("Lb_Forum");
        Lb_Mute = MakeLabel("Lb_Mute");
        Lb_MuteBGM = MakeLabel("Lb_MuteBGM");
        Lb_ForumDesc = MakeLabel("Lb_Welcome");

        Lb_ShareTitle = MakeLabel("sLb_Share");
        Lb_ShareDesc = MakeLabel("Lb_Share");

        Lb_Quit = MakeLabel("Lb_Quit");
        Lb_Cheerup = MakeLabel("sLb_Cheerup");
        Lb_GivemeStar = MakeLabel("Lb_GivemeStar");

        Lb_NaverCafeTitle = MakeLabel("Lb_NaverCafe");
        Lb_NaverCafeDesc = MakeLabel("Lb_WelcomeNaverCafe");

        Lb_Help = MakeLabel("Lb_Help");
        Lb_HelpDesc = MakeLabel("Lb_HelpDesc");

        Lb_SaveData = MakeLabel("Lb_SaveData");
        Lb_LoadData = MakeLabel("Lb_LoadData");

        Lb_VersionShare = MakeLabel("Lb_VersionShare");

        MakeButton("Btn_Close", Close);
        MakeButton("Btn_Language", OnLanguage);
        MakeButton("Btn_Share", OnShare);
        MakeButton("Btn_Quit", OnQuit);
        MakeButton("Btn_Star", OnStar);

        MakeButton("Btn_SaveCloud", OnSave);
        MakeButton("Btn_LoadCloud", OnLoad);

        MakeButton("Btn_Help", OnHelp);
        MakeButton("Btn_NaverCafe", OnNaverCafe);

        BtnReset = MakeButton("Btn_Reset", OnReset);
        // The reset button starts hidden, so OnReset runs only if something else activates it.
        BtnReset.gameObject.SetActive(false);

        LbReset = MakeLabel("Lb_Reset");
        IconReset1 = MakeSprite("Icon_Reset1");
        IconReset2 = MakeSprite("Icon_Reset2");

        // Each handler reacts to its own toggle only, checked through UIToggle.current.
        EventDelegate.Add(Tg_Mute.onChange, OnChangedMute);
        EventDelegate.Add(Tg_MuteBGM.onChange, OnChangedMuteBGM);
    }


    void Start()
    {
        // Start runs once per component, so OnLanguageChanged is added once and then runs on every
        // close of the language selection form.
        UiForm ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.SELECT_LANGUAGE);
        ui.AddEventOnClosed(OnLanguageChanged);
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if (!IsInitialized)
            return;

        SoundManager.PlayUIOpened();
        RefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();

        if (!IsInitialized)
            return;

        SoundManager.PlayUIClosed();
    }

    void OnSave()
    {
        // Saving asks for confirmation first: CallbackOnSave runs on confirm, and null is passed
        // for the other choice. Loading skips the prompt.
        UIManager.instance.ShowPopupMessage(MFUtil.Translation("SAVE_CLOUD_DESC"), CallbackOnSave, null);
    }

    void OnLoad()
    {
        CallbackOnLoad();
    }

    void CallbackOnSave()
    {
        // Cloud calls happen only on mobile; on other platforms the window still closes.
        if (MFUtil.IsMobile())
            GoogleManager.instance.SaveCloud();

        Close();
    }

    void CallbackOnLoad()
    {
        if (MFUtil.IsMobile())
            GoogleManager.instance.LoadCloud();

        Close();
    }

    void OnHelp()
    {
        OpenUI(MFDefine.UI_CONTENT_TYPE.HELP);

        Close();
    }

    void OnNaverCafe()
    {
        Application.OpenURL("http://cafe.example/studio-community");
    }

    void OnShare()
    {
        if (MFUtil.IsMobile())
            GoogleManager.instance.ShareImage();
    }

    void OnLanguage()
    {
        UiForm ui = OpenUI(MFDefine.UI_CONTENT_TYPE.SELECT_LANGUAGE);
        // Unity's SendMessage calls ShowLanguageBtns on components of the opened form's
        // GameObject. With default options, it logs an error if no component has that method.
        ui.SendMessage("ShowLanguageBtns");

        Close();
    }

	void OnGotoCafe()
	{
		Application.OpenURL("https://social.example/game-page");
	}

    void OnQuit()
    {
        OpenUI(MFDefine.UI_CONTENT_TYPE.EXIT);

        Close();
    }

    void OnStar()
    {
        Application.OpenURL("https://store.example/apps/details?id=com.example.mixfantasy");
    }

    void OnReset()
    {
        // Without current stage info, reset does nothing and the window stays open.
        if (StageManager.CurrentStageInfo == null)
            return;

        OpenUI(MFDefine.UI_CONTENT_TYPE.SUCCESS);

        Close();
    }

    void OnChangedMute()
    {
        // UIToggle.current is the toggle whose onChange is firing, so notifications from other
        // toggles are ignored.
        if (UIToggle.current != Tg_Mute)
            return;

        SoundManager.SetMute(Tg_Mute.value);
        PlayerManager.PlayerAsset.IsMute = Tg_Mute.value;
        PlayerManager.instance.SaveClient(false);
    }

    void OnChangedMuteBGM()
    {
        if (UIToggle.current != Tg_MuteBGM)
            return;

        SoundManager.SetMuteBGM(Tg_MuteBGM.value);
        PlayerManager.PlayerAsset.IsMuteBGM = Tg_MuteBGM.value;
        PlayerManager.instance.SaveClient(false);
    }

    void OnLanguageChanged()
    {
        // Copies the saved language into the global setting before anything retranslates.
        MFDefine.Language = PlayerManager.PlayerAsset.Language;

		// Sends Translation to every object under the UI camera, so any label that handles it
		// re-reads its text.
		MFUtil.GetUICamera().BroadcastMessage("Translation");

        // Works on a snapshot of the forms, so refreshing them does not enumerate the live
        // collection.
        var activated_uis = UiForm.UIContents.ToList();

        for (int i = 0; i < activated_uis.Count; ++i)
        {
            UiForm ui_form = activated_uis[i].Value;

            if (ui_form.IsActivated())
                ui_form.RefreshUI();
        }

        ItemCoin.RefreshCoinString();

        PlayerManager.instance.SaveClient(false);
    }
    #endregion

    public override void RefreshUI()
    {
        if (!IsInitialized)
            return;

        Lb_Language.text = MFUtil.Translation("LANGUAGE");
        Lb_Forum.text = MFUtil.Translation("FORUM");
        Lb_Mute.text = MFUtil.Translation("MUTE");
        Lb_MuteBGM.text = MFUtil.Translation("MUTE_BGM");
        Lb_ForumDesc.text = MFUtil.Translation("WELCOME_CAFE");

        Lb_Help.text = MFUtil.Translation("HELP_TITLE");
        Lb_HelpDesc.text = MFUtil.Translation("HELP_OPTION_DESC");

        Lb_ShareTitle.text = MFUtil.Translation("SHARE_TO_FRIEND");
        Lb_ShareDesc.text = MFUtil.Translation("SHARE_TO_FRIEND_DESC");

        Lb_Cheerup.text = MFUtil.Translation("CHEERUP_DEVELOPER");

        Lb_Quit.text = MFUtil.Translation("QUIT");
        Lb_GivemeStar.text = MFUtil.Translation("GIVEME_STAR");

        Lb_SaveData.text = MFUtil.Translation("SAVE_CLOUD_DATA");
        Lb_LoadData.text = MFUtil.Translation("LOAD_CLOUD_DATA");
        LbReset.text = MFUtil.Translation("KARMA");

        Lb_VersionShare.text = MFUtil.Translation("VERSION_SHARE_GUIDE");

        Lb_NaverCafeTitle.text = MFUtil.Translation("NAVER_CAFE");
        Lb_NaverCafeDesc.text = MFUtil.Translation("WELCOME_NAVER_CAFE");

        // Loads the toggle states from saved player data. Assigning value can raise onChange, and
        // the handlers then reapply and save the same value.
        Tg_Mute.value = PlayerManager.PlayerAsset.IsMute;
        Tg_MuteBGM.value = PlayerManager.PlayerAsset.IsMuteBGM;
    }
}

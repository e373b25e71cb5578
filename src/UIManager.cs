/*
 * Builds every UI content form from a fixed table when it wakes, parenting each under the UI
 * camera, and afterwards reaches the forms through UiForm.GetUI. Awake must create the forms
 * before looking up the main and player-skill UIs, whose icon transforms later serve as fly-to
 * targets. Per-form flags in the table decide which forms start visible, join the escape stack,
 * refresh when money changes and close with CloseOpenedUI. It also opens unit info or revive
 * panels for tapped units, gates touch guides on the mouse button, cycles a shared status index
 * and animates collected gold, jewel and soulstone icons flying to their counters.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class UIManager : MonoBehaviour {
    /// <summary>
    /// Chooses both the icon prefab in PlayAquireFX and the counter it flies to in CPlayAquireFX.
    /// </summary>
    public enum AQUIRE_DESTINATION {
        INVALID = 0,
        GOLD,
        JEWEL,
        SOULSTONE,
    };
    /// <summary>
    /// One table row: the prefab path and component type used to build a form, flags read at
    /// creation or by the bulk refresh and close loops, and UIComponent, which stays null until
    /// InflationUI fills it.
    /// </summary>
    public class UIContentInfo {
        public MFDefine.UI_CONTENT_TYPE ContentType;
        public string PrefabPath = string.Empty;
        public System.Type ComponentType;
        public bool AwakeVisible = false;
        public bool RefreshOnChangedMoney = false;
        public bool CloseOnOutRange = false;
        public bool RegistEscapeStack = false;
        public UiForm UIComponent;
        public UIContentInfo(MFDefine.UI_CONTENT_TYPE content_type, string prefab_path, System.Type component_type, bool awake_visible, bool refresh_on_changed_money, bool close_on_outrange, bool regist_escape_stack) {
            ContentType = content_type;
            PrefabPath = prefab_path;
            ComponentType = component_type;
            AwakeVisible = awake_visible;
            RefreshOnChangedMoney = refresh_on_changed_money;
            CloseOnOutRange = close_on_outrange;
            RegistEscapeStack = regist_escape_stack;
        }
    };

    /// <summary>
    /// Creation follows this list's order; the bools are AwakeVisible, RefreshOnChangedMoney,
    /// CloseOnOutRange and RegistEscapeStack, and only LOADING starts visible.
    /// </summary>
    private List<UIContentInfo> UIContentList = new List<UIContentInfo>() {
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.UNIT_INFO, 					"UI/Contents/UIContentUnitInfo", 			typeof(UIContentUnitInfo), 				false, true, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.MAIN, 						"UI/Contents/UIContentMain", 				typeof(UIContentMain), 					false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.UPGRADE, 					"UI/Contents/UIContentUpgrade", 			typeof(UIContentUpgrade), 				false, true, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.COLLECTION, 					"UI/Contents/UIContentCollection", 		typeof(UIContentCollection), 			false, false, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.ADVERTISE, 					"UI/Contents/UIContentAdvertise", 			typeof(UIContentAdvertise), 			false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.ACTIVE_SKILL_INFO, 			"UI/Contents/UIContentHeroInfo", 			typeof(UIContentHeroInfo), 				false, true, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.PLAYER_SKILL, 				"UI/Contents/UIContentPlayerSkill", 		typeof(UIContentPlayerSkill), 			false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.LOADING, 					"UI/Contents/UIContentLoading", 			typeof(UIContentLoading), 				true, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.MISSION, 					"UI/Contents/UIContentMissions", 			typeof(UIContentMissions), 				false, true, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.FAIL, 						"UI/Contents/UIContentFail", 				typeof(UIContentFail), 					false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.STORE, 						"UI/Contents/UIContentStore", 				typeof(UIContentStore), 				false, false, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.DIFFICULTY, 					"UI/Contents/UIContentDifficulty", 		typeof(UIContentDifficulty), 			false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.SUCCESS, 					"UI/Contents/UIContentSuccess", 			typeof(UIContentSuccess), 				false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.POPUP_MESSAGE, 				"UI/Contents/UIContentPopupMessage", 		typeof(UIContentPopupMessage), 			false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.OPTION, 						"UI/Contents/UIContentOption", 			typeof(UIContentOption), 				false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.TUTORIAL, 					"UI/Contents/UIContentTutorial", 			typeof(UIContentTutorial), 				false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.EXIT, 						"UI/Contents/UIContentExit", 				typeof(UIContentExit), 					false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.REVIVE, 						"UI/Contents/UIContentRevive", 			typeof(UIContentRevive), 				false, true, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.NEXT_STAGE, 					"UI/Contents/UIContentNextStage", 			typeof(UIContentNextStage), 			false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL,					"UI/Contents/UIContentUnitDetail", 		typeof(UIContentUnitDetail), 			false, false, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.SELECT_LANGUAGE,				"UI/Contents/UIContentLanguage",		typeof(UIContentSelectLanguage),		false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.MIX_GEM,						"UI/Contents/UIContentMixGem",				typeof(UIContentMixGem),				false, false, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.TOUCH_GUIDE,					"UI/Contents/UIContentTouchGuide",				typeof(UIContentTouchGuide),			false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.GEM_DETAIL,					"UI/Contents/UIContentGemDetail",				typeof(UIContentGemDetail),				false, false, true, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.VERSION_REWARD,				"UI/Contents/UIContentVersionReward",			typeof(UIContentVersionReward),				false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.WAIT,						"UI/Contents/UIContentWait",					typeof(UIContentWait),						false, false, false, false),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.HELP,						"UI/Contents/UIContentHelp",					typeof(UIContentHelp),						false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.GUIDE_BOOK,					"UI/Contents/UIContentGuideBook",				typeof(UIContentGuideBook),					false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.GEM_MENU,					"UI/Contents/UIContentGemMenu",				typeof(UIContentGemMenu),					false, false, false, true),
		new UIContentInfo(MFDefine.UI_CONTENT_TYPE.NOTICE,						"UI/Contents/UIContentNotice",					typeof(UIContentNotice),					false, false, false, true),
    };

    private const string UIContentFolder = "UI/Contents/";

	/// <summary>
	/// Set in Awake, so it is null before then; OpenUnitInfoUI and CloseUnitInfoUI also go through
	/// it.
	/// </summary>
	public static UIManager instance;

    private UnityEngine.Camera UICamera;
    private bool m_UIInitialized = false;
    /// <summary>
    /// False until InflationUIContents has created every form and the HP progress bar.
    /// </summary>
    public bool IsReady {
        get {
            return m_UIInitialized;
        }
    }

    /// <summary>
    /// Progress bar created hidden during inflation and shown or hidden through
    /// SetVisibleSelectedUnitHP.
    /// </summary>
    private static UISlider PbSelectedUnitHP;

	private UIPanel PanelPostScreen;
	private UIContentPlayerSkill PlayerSkillUI;

	/// <summary>
	/// Destinations of the acquire flights, read from the main UI in Awake.
	/// </summary>
	private Transform TFGold;
	private Transform TFJewel;
	private Transform TFSoulstone;
	private Transform TFStore;

    public delegate void CallbackMessageFunc();
    private GameObject TextPanel;

    private void Awake()
	{
		instance = this;

		// Must come first: it fetches the UI camera and creates the forms, and the lookups below
		// use both.
		this.InflationUIContents();
        this.PlayerSkillUI = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.PLAYER_SKILL) as UIContentPlayerSkill;
	    // Both children must exist under the UI camera; otherwise FindChild returns null and the
	    // chained call throws.
	    this.PanelPostScreen = this.UICamera.transform.FindChild("PanelPostScreen").GetComponent<UIPanel>();
	    this.TextPanel = this.UICamera.transform.FindChild("Panel_Text").gameObject;

		MainUI = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
		this.TFGold = MainUI.GetIconCoinTransform();
		this.TFJewel = MainUI.GetIconJewelTransform();
		this.TFSoulstone = MainUI.GetIconSoulstoneTransform();
        this.TFStore = MainUI.GetBtnStoreTransform();
	}

    public static UIContentMain MainUI;

	private void Start() {
        GameManager.instance.AddEventOnChangedState(OnStateChanged);

        if (DataLoader.IsFirst == true)
        {
            // On a first run the help form opens after one second; Invoke finds OpenHelp by its
            // name string, so renaming the method breaks this.
            this.Invoke("OpenHelp", 1f);
        }
	}

    private void OpenHelp()
    {
        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.HELP);
    }

    private void OnStateChanged(GameManager.GAME_STATE state)
    {
        if (state == GameManager.GAME_STATE.START_GAME)
        {
            // Hides the post-screen panel through its alpha when a game starts; other states leave
            // it as is.
            this.PanelPostScreen.alpha = 0f;
        }
    }

    private void InflationUIContents()
	{
        if (this.UICamera == null)
        {
            this.UICamera = MFUtil.GetUICamera();
        }

        // Emptied before the forms are built, so it holds nothing from an earlier build when
        // InflationUI passes each form its RegistEscapeStack flag.
        UiForm.EscapeStack.Clear();

		foreach( UIContentInfo content_info in this.UIContentList )
		{
			this.InflationUI(content_info);
		}

        // The bar is set up like the forms: under the UI camera with zero local position, no
        // rotation and unit scale, then hidden.
        GameObject PbSelectedUnitHPGO = Instantiate(Resources.Load("UI/Others/UIProgress")) as GameObject;
        PbSelectedUnitHPGO.transform.parent = this.UICamera.transform;
        PbSelectedUnitHPGO.transform.localPosition = Vector3.zero;
        PbSelectedUnitHPGO.transform.localRotation = Quaternion.identity;
        PbSelectedUnitHPGO.transform.localScale = Vector3.one;
        PbSelectedUnitHP = PbSelectedUnitHPGO.GetComponent<UISlider>();

        PbSelectedUnitHP.gameObject.SetActive(false);

        // Set last, so IsReady turns true only once every table entry and the bar exist.
        this.m_UIInitialized = true;
	}

    private void SetVisibleSelectedUnitHP(bool is_visible)
    {
        if (PbSelectedUnitHP.gameObject.activeSelf == is_visible)
        {
            return;
        }

        PbSelectedUnitHP.gameObject.SetActive(is_visible);
    }

	private void InflationUI(UIContentInfo content_info)
	{
		// The prefab is loaded from Resources by the row's path; resetting the local transform
		// places the form at the camera origin at unit scale.
		GameObject go_ui = Instantiate(Resources.Load(content_info.PrefabPath)) as GameObject;
		go_ui.transform.parent = this.UICamera.transform;
		go_ui.transform.localPosition = Vector3.zero;
		go_ui.transform.localRotation = Quaternion.identity;
		go_ui.transform.localScale = Vector3.one;

		// The row's type is added as a component; a type not derived from UiForm makes the as-cast
		// null and the next line throws.
		UiForm ui_form = go_ui.AddComponent(content_info.ComponentType) as UiForm;
		ui_form.InitMapping(content_info.ContentType);
		ui_form.SetEscapeStack(content_info.RegistEscapeStack);
		// The active state is set after mapping and escape setup, so forms with AwakeVisible false
		// exist but start hidden.
		ui_form.gameObject.SetActive(content_info.AwakeVisible);

		// Stored back in the row so the refresh and close loops can reach the form.
		content_info.UIComponent = ui_form;
	}

    public UiForm GetUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        return UiForm.GetUI(content_type);
    }

    /// <summary>
    /// The open, close and refresh wrappers look the form up by content type, act on it and return
    /// it for further calls.
    /// </summary>
    public UiForm OpenUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        var ui = UiForm.GetUI(content_type);
        ui.Open();

        return ui;
    }
    public UiForm OpenUI(MFDefine.UI_CONTENT_TYPE content_type, object data)
    {
        var ui = UiForm.GetUI(content_type);
        ui.Open(data);

        return ui;
    }

    public UiForm CloseUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        var ui = UiForm.GetUI(content_type);
        ui.Close();

        return ui;
    }

    public UiForm RefreshUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        var refreshUI = UiForm.GetUI(content_type);
        refreshUI.RefreshUI();

        return refreshUI;
    }

	public void RefreshOnChangeMoney()
	{
		// Takes the rows flagged RefreshOnChangedMoney (unit info, upgrade, active skill info,
		// missions, revive) and refreshes only those currently active; hidden ones are left alone.
		foreach( UIContentInfo content_info in this.UIContentList.Where(e => e.RefreshOnChangedMoney).ToList() )
		{
			if( content_info.UIComponent.IsActivated() )
			{
				content_info.UIComponent.RefreshUI();
			}
		}
	}

    public void CloseOpenedUI()
    {
        // Closes each active form flagged CloseOnOutRange, such as upgrade, store, collection and
        // the gem panels.
        foreach( UIContentInfo content_info in this.UIContentList.Where(e => e.CloseOnOutRange).ToList() )
        {
            if( content_info.UIComponent.IsActivated() )
            {
                content_info.UIComponent.Close();
            }
        }
    }

    public bool IsUnitInfoUIActivated()
    {
        // True while either the unit info or the upgrade form is active.
        return this.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO).IsActivated() ||
               this.GetUI(MFDefine.UI_CONTENT_TYPE.UPGRADE).IsActivated();
    }

    public void OpenUnitInfoUI(UnitBase unit)
    {
        // Only friendly units get a panel; taps on any other unit do nothing.
        if (unit.Team != MFDefine.TEAM.FRIEND)
        {
            return;
        }

        UiForm ui = null;

        // A dead friend opens the revive form with the unit as its data instead of unit info.
        if (unit.IsDead)
        {
            ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.REVIVE);
            ui.Open(unit);
            return;
        }

		ui = UIManager.instance.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO);
        // When unit info is already open, it swaps in the new unit and refreshes rather than
        // opening again.
        if (ui.IsActivated())
        {
            ui.SetUserData(unit);
            ui.RefreshUI();
        }
        else
        {
			ui.Open(unit);
        }
    }

    public void CloseUnitInfoUI()
    {
		UIManager.instance.CloseUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO);
    }

    /// <summary>
    /// Shared counter stepping through 1 to 10 and back to 1, one step per 0.75 s of smoothed time:
    /// after 10 comes 1.
    /// </summary>
    public static uint StatusIndex = 1;
    private float ElapsedStatusTime = 0f;

    private void Update() {
        this.UpdateStatus();
        if (this.PlayerSkillUI != null)
        {
            this.PlayerSkillUI.UpdateSkill();
        }
        // Pressing button 0 blocks ShowTouchGuide until the button is released; both checks run
        // every frame.
        if(Input.GetMouseButtonDown(0))
        {
            IsEnableTouchGuide = false;
        }
        if (Input.GetMouseButtonUp(0))
        {
            IsEnableTouchGuide = true;
        }
    }

    private void UpdateStatus()
    {
        this.ElapsedStatusTime += Time.smoothDeltaTime;

        // Resets to zero rather than subtracting 0.75, so any frame-time overshoot past the
        // threshold is dropped.
        if (this.ElapsedStatusTime > 0.75f)
        {
            this.ElapsedStatusTime = 0f;
            ++StatusIndex;

            if (StatusIndex > 10)
            {
                StatusIndex = 1;
            }
        }
    }

    /// <summary>
    /// Cleared by a mouse-button press and set again on release in Update.
    /// </summary>
    private bool IsEnableTouchGuide = true;
    public void ShowTouchGuide(string title, string description, bool use_translation)
    {
        if (!IsEnableTouchGuide)
        {
            return;
        }

        UiForm tGuideBase = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.TOUCH_GUIDE);
        // A guide already on screen is left as it is and the new message is dropped.
        if (tGuideBase != null && tGuideBase.IsActivated() == false)
        {
            UIContentTouchGuide tGuide = tGuideBase as UIContentTouchGuide;
            tGuide.OpenAndShowMessage(title, description, use_translation);
        }
    }

    public void PlayAquireJewelFXFromStore(int amount)
    {
        // Caps the flight at 10 icons however many jewels arrive; the store button's position is
        // already in UI space, so no 3D conversion is needed.
        if ( amount > 10 )
        {
            amount = 10;
        }

        for (int i = 0; i < amount; i++)
        {
            this.PlayAquireFX(AQUIRE_DESTINATION.JEWEL, false, this.TFStore.position);
        }
    }

    /// <summary>
    /// World-position overload: converts the point to UI space before spawning the icon.
    /// </summary>
    public void PlayAquireFX(AQUIRE_DESTINATION dest_type, Vector3 position_in_3d)
    {
        this.PlayAquireFX(dest_type, true, position_in_3d);
    }

    public void PlayAquireFX(AQUIRE_DESTINATION dest_type, bool is_3d, Vector3 position)
    {
        GameObject go_fx = null;
        Vector3 pos_in_ui = is_3d ? MFUtil.Convert3DTo2DPosition(position) : position;

        // Gold and soulstone flights are timed at 4 to 5 seconds and jewels at 3 to 8, before the
        // acceleration in CPlayAquireFX shortens them.
        float start_delay = 4f;
        float end_delay = 5f;

        switch (dest_type)
        {
            case AQUIRE_DESTINATION.GOLD :
                go_fx = ResourceLoader.QuickInstantiate("UI/Others/Icon_Coin");
                break;

            case AQUIRE_DESTINATION.JEWEL :
                start_delay = 3f;
                end_delay = 8f;
                go_fx = ResourceLoader.QuickInstantiate("UI/Others/Icon_Jewel");
                break;

            case AQUIRE_DESTINATION.SOULSTONE :
                go_fx = ResourceLoader.QuickInstantiate("UI/Others/Icon_Soulstone");
                break;
        }

        // The icon is parented under the UI camera before its world position is set, so it appears
        // at the converted point.
        go_fx.transform.parent = this.UICamera.transform;
        go_fx.transform.position = pos_in_ui;
        go_fx.transform.localScale = Vector3.one;

        this.StartCoroutine(this.CPlayAquireFX(dest_type, go_fx.transform, start_delay, end_delay));
    }

    private IEnumerator CPlayAquireFX(AQUIRE_DESTINATION dest_type, Transform fx, float start_delay, float end_delay)
    {
        Transform DestTarget = null;

        switch (dest_type)
        {
            case AQUIRE_DESTINATION.GOLD:
                DestTarget = this.TFGold;
                break;

            case AQUIRE_DESTINATION.JEWEL:
                DestTarget = this.TFJewel;
                break;

            case AQUIRE_DESTINATION.SOULSTONE:
                DestTarget = this.TFSoulstone;
                break;
        }

        float elapsed = 0f;
        float add_elapsed = 0f;

        // Per-flight acceleration: add_elapsed grows by this much per second of frame time and is
        // added to elapsed every frame; at 60 fps with 0.025, after one second each frame advances
        // elapsed by about 0.0167 + 0.025 = 0.042.
        float add_elapsed_value = UnityEngine.Random.Range(0.02f, 0.03f);

        float duration = UnityEngine.Random.Range(start_delay, end_delay);
        Vector3 start_position = fx.transform.position;
        Vector3 end_position = DestTarget.transform.position;
        Vector3 dir = end_position - start_position;
        // Sideways vector at right angles to the flight in the screen plane, 0.1 to 0.5 long on a
        // random side, so icons arc left or right.
        Vector3 right = Vector3.Cross(dir.normalized, Vector3.forward).normalized * UnityEngine.Random.Range(0.1f, 0.5f) * (UnityEngine.Random.Range(0, 2) == 0 ? 1f : -1f);

        while (elapsed <= duration)
        {
            add_elapsed += add_elapsed_value * Time.smoothDeltaTime;
            elapsed += Time.smoothDeltaTime + add_elapsed;

            float ratio = Mathf.Clamp(elapsed / duration, 0f, 1f);
            // The sine of 180 degrees times ratio is 0 at both ends and 1 at the midpoint, so the
            // arc leaves and lands on the straight path.
            Vector3 AddPos = right * Mathf.Sin(180f * ratio * Mathf.Deg2Rad);

            fx.transform.position = Vector3.Lerp(start_position, end_position, ratio) + AddPos;

            // Stops as soon as the icon reaches the counter, skipping the last yield.
            if (ratio >= 1f)
            {
                break;
            }

            yield return 0;
        }


        switch (dest_type)
        {
        case AQUIRE_DESTINATION.GOLD :
            break;

        case AQUIRE_DESTINATION.JEWEL:
                // Only jewel arrivals play a sound; the gold and soulstone cases do nothing.
                SoundManager.PlayAquireCoinSnd();
                break;

        case AQUIRE_DESTINATION.SOULSTONE:
            break;
        }


        // The icon is handed to ResourceLoader.RemoveAsCaching once its flight ends.
        ResourceLoader.RemoveAsCaching(fx.gameObject);
    }

    public void ShowPopupMessage(string msg, CallbackMessageFunc Recv_Yes, CallbackMessageFunc Recv_No = null)
    {
        var popup = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.POPUP_MESSAGE) as UIContentPopupMessage;

        // An open popup gets the new message, callbacks and a refresh in place; a closed one gets
        // its callbacks before Open, so they are set when it shows.
        if (popup.IsActivated())
        {
            popup.SetUserData(msg);
            popup.SetRecv(Recv_Yes, Recv_No);
            popup.RefreshUI();
        }
        else
        {
            popup.SetRecv(Recv_Yes, Recv_No);
            popup.Open(msg);
        }
    }
}

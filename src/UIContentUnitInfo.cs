/*
 * Shows one selected unit's details and keeps them current: name, grade stars, live stats, skill
 * cooldown bars, sell controls, a gem panel, and either a hero grade-upgrade offer or a list of
 * mix recipes that use the unit. InitMapping binds the widgets once. The target arrives through
 * SetTargetUnit or the form's received data, and RefreshUI then redraws everything. Update
 * re-reads the fast-changing values every fourth frame. Equip, sell, upgrade and mix actions
 * change player assets or units and then refresh, close the form or respawn the main hero.
 * TargetUnit, TweenOpened and the pooled grid children are shared by all of these paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class UIContentUnitInfo : UiForm
{
    /// <summary>
    /// Placed between a skill's translated name and its level, so level 3 shows as "&lt;name&gt; Lv
    /// 3".
    /// </summary>
    private const string LV_STR = " Lv ";

    /// <summary>
    /// The unit shown in every panel. Most handlers read it without a null check, so they rely on
    /// RefreshUI having closed the form whenever it is null.
    /// </summary>
    private UnitBase TargetUnit;

    #region [control variables]
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private UILabel LbUnitName;
    private UILabel LbDPS;
    private UILabel LbLevel;
    private UILabel LbHp;
    private UILabel LbCritical;
    private UILabel LbEvade;
    private UILabel LbDesc;
    private UILabel LbDesc2;
    private UILabel Lb_DpsTitle;
    private UILabel Lb_HPTitle;
    private UILabel Lb_CriticalTitle;
    private UILabel Lb_EvadeTitle;
    private UISlider PbExp;
    private UILabel LbExp;
    private UIButton BtnSell;
    private UILabel LbSell;
    private UISprite IconSell;
    private UILabel LbSellPrice;
    private GameObject SellPriceRoot;
    private UIButton BtnSkillDetail;
    private GameObject RootSkillDetail;
    private UILabel LbSkillDetail;    
    private UILabel LbUnitGradeName;
    private UILabel LbUnitGradeTitle;
    private UILabel LbEquipGemName;
    /// <summary>
    /// True while the gem panel is slid open. It picks which of the open and close buttons is
    /// visible, and it decides whether a finished tween or a refresh rebuilds the gem list.
    /// </summary>
    private bool TweenOpened = false;
    private TweenPosition TweenGem;
    private UIScrollView GemScrollView;
    private UIGrid GemGrid;
    private UIButton BtnOpenGem;
    private UIButton BtnCloseGem;
    private UIButton BtnDetail;
    private UILabel LbEquip;
    private UILabel LbUnEquip;

    private UISlider PbSkill1;
    private UISlider PbSkill2;

    private UISprite IconGem;

    private GameObject RootHeroUpgrade;
    private GameObject RootSummonMix;
    private GameObject LIUpgradeHero;
    private UISprite IconNextHero;
    private UISprite IconHeroPrice;
    private UILabel LbNextHeroName;
    private UILabel LbHeroUpgrade;
    private UILabel LbHeroPrice;
    private UIButton BtnHeroLevelUp;

    private GameObject RootOrgHeroDesc;
    private GameObject RootDestHeroDesc;

    /// <summary>
    /// Seven star objects, Icon_Star_1 to Icon_Star_7; SetGrade lights the first N of them.
    /// </summary>
    private GameObject[] GradeArray = new GameObject[7];

    private UnityEngine.Object ListItemPrefab;
    private UnityEngine.Object ListItemGemPrefab;
    #endregion

    /// <summary>
    /// The jewel table rows in display order, sorted once in InitMapping. RefreshGem walks this
    /// list to build the gem grid.
    /// </summary>
    private List<GoogleFu.MFJewelRow> JewelList = new List<GoogleFu.MFJewelRow>();

    /// <summary>
    /// Binds every widget field to its scene object by name, hooks the button handlers and the gem
    /// tween's finish event, and loads both list-item prefabs. It must run before any refresh,
    /// because later code uses these fields without null checks.
    /// </summary>
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        ScrollView = MakeScrollView("ScrollView");
        Grid = MakeGrid("Grid");
        LbUnitName = MakeLabel("Lb_UnitName");
        LbLevel = MakeLabel("Lb_Level");
        LbDesc = MakeLabel("Lb_Trait_1");
        LbDesc2 = MakeLabel("Lb_Trait_2");
        LbSell = MakeLabel("Lb_Sell");
        BtnSell = MakeButton("Btn_Sell", OnSell);
        PbExp = MakeSlider("Pb_Exp");
        LbExp = MakeLabel("Lb_Exp");
        SellPriceRoot = FindObject("SellPriceRoot");
        Lb_DpsTitle = MakeLabel("sLb_Dps");
        Lb_HPTitle = MakeLabel("sLb_Hp");
        Lb_CriticalTitle = MakeLabel("sLb_Critical");
        Lb_EvadeTitle = MakeLabel("sLb_Evade");
        LbHp = MakeLabel("Lb_Hp");
        LbDPS = MakeLabel("Lb_Dps");
        LbCritical = MakeLabel("Lb_Critical");
        LbEvade = MakeLabel("Lb_Evade");

        IconSell = MakeSprite("Icon_Sell");
        LbSellPrice = MakeLabel("Lb_SellPrice");

        PbSkill1 = MakeSlider("Pb_Skill_1");
        PbSkill2 = MakeSlider("Pb_Skill_2");
        // Both skill bars start empty until Update or RefreshUI fills them from the unit's skills.
        PbSkill1.value = 0.0f;
        PbSkill2.value = 0.0f;

        LbEquip = MakeLabel("Lb_Equip");
        LbUnEquip = MakeLabel("Lb_UnEquip");
        BtnDetail = MakeButton("Btn_DetailInfo", OnDetail);
        MakeButton("Btn_CloseSkillDetail", CloseDetailNextTick);

        LbUnitGradeTitle = MakeLabel("sLb_GradeName");
        LbUnitGradeName = MakeLabel("Lb_GradeName");

        // The gem panel is moved by the TweenPosition on Sub_Gem. OnFinishedTween runs on every
        // finish, forward or reverse, and checks TweenOpened to tell the two apart.
        TweenGem = FindObject("Sub_Gem").GetComponent<TweenPosition>();
        EventDelegate.Add(TweenGem.onFinished, OnFinishedTween);

        MakeButton("Btn_Close", Close);
        BtnSkillDetail = MakeButton("Btn_Skill_Detail", OnSkillDetail);
        RootSkillDetail = FindObject("Panel_SkillDetail");
        LbSkillDetail = MakeLabel("Lb_SkillDetail");
        LbEquipGemName = MakeLabel("Lb_EquipGemName");
        IconGem = MakeSprite("Icon_Gem");

        // A single button does two things: clicking it unequips the current gem, and pressing it
        // shows that gem's description.
        var btn_gem = MakeButton("Btn_Gem", OnUnEquip);
        EventDelegate.Add(btn_gem.onPress, OnPressCurrentEquip);

        // Object names are 1-based, so index 0 holds Icon_Star_1.
        for (int i = 0; i < 7; i++)
        {
            GradeArray[i] = FindObject("Icon_Star_" + (i + 1));
        }

        ListItemPrefab = Resources.Load("UI/ListItems/LI_MixUnit");
        ListItemGemPrefab = Resources.Load("UI/ListItems/LI_UnitGem");

        BtnOpenGem = MakeButton("Btn_OpenGem", OnOpenGem);
        BtnCloseGem = MakeButton("Btn_CloseGem", OnCloseGem);

        GemScrollView = MakeScrollView("GemScrollView");
        GemGrid = MakeGrid("GemGrid");

        JewelList.AddRange(GoogleFu.MFJewel.Instance.Rows);
        // Sorts by grade from highest to lowest, then by jewel type in ascending order within each
        // grade. The gem grid follows this order.
        JewelList = JewelList.OrderByDescending(e => e._grade).ThenBy(e => e._jeweltype).ToList();

        RootHeroUpgrade = FindObject("HeroScrollView");
        RootSummonMix = FindObject("RootSummon");
        LIUpgradeHero = FindObject("LI_UpgradeHero");
        IconNextHero = MakeSprite("Icon_HeroUnit");
        IconHeroPrice = MakeSprite("Icon_HeroPrice");
        LbNextHeroName = MakeLabel("Lb_HeroName");
        LbHeroUpgrade = MakeLabel("Lb_HeroUpgrade");
        LbHeroPrice = MakeLabel("Lb_HeroCoinPrice");
        BtnHeroLevelUp = MakeButton("Btn_HeroLevelup");

        RootOrgHeroDesc = FindObject("OrgHeroDesc");
        RootDestHeroDesc = FindObject("DestHeroDesc");
    }

    public UnitBase GetTargetUnit()
    {
        return TargetUnit;
    }

    /// <summary>
    /// Sets both ReceivedData and TargetUnit, so a later OnOpen or OnUserData re-applies the same
    /// unit through ApplyUserDataForRefresh.
    /// </summary>
    public void SetTargetUnit(UnitBase unit)
    {
        ReceivedData = TargetUnit = unit;
        RefreshUI();
    }

    void Start()
    {
        // Subscribes to unit deaths because the sell button depends on how many living friendly
        // units remain.
        UnitManager.instance.AddEventOnUnitDead(OnUnitDead);
    }

    private void OnDetail()
    {
        if (TargetUnit == null)
        {
            return;
        }
        OpenUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL, TargetUnit.Description.UnitDataRow);
    }

    private void CloseDetailNextTick()
    {
        StartCoroutine(CCloseDetailNextTick());
    }

    /// <summary>
    /// Waits one frame before hiding the skill detail panel.
    /// </summary>
    private IEnumerator CCloseDetailNextTick()
    {
        yield return 0;
        RootSkillDetail.SetActive(false);
    }

    /// <summary>
    /// Enemy deaths and null units are ignored. A friendly death redraws the form only while it is
    /// active, which re-evaluates the sell button's living-unit count.
    /// </summary>
    private void OnUnitDead(UnitBase unit)
    {
        if (unit == null || unit.Team == MFDefine.TEAM.ENEMY)
        {
            return;
        }
     
        if (IsActivated())
        {
            RefreshUI();
        }
    }

    /// <summary>
    /// Grade 0 units are sold straight away. Any other grade first shows a confirmation popup, with
    /// the price formatted with group separators and named as soul stones or coins according to
    /// SellPriceType.
    /// </summary>
    private void OnSell()
    {
        if (TargetUnit == null)
        {
            Debug.LogError("TargetUnit is null");
            return;
        }

        if (TargetUnit.GradeLevel == 0)
        {
            OnConfirmSell();
        }
        else
        {
            var price_str = TargetUnit.SellPriceAmount.ToString("N0") + " " + (TargetUnit.SellPriceType == MFDefine.PRICE_TYPE.SOUL_STONE ? MFUtil.Translation("SOUL_STONE") : MFUtil.Translation("COIN"));
            UIManager.instance.ShowPopupMessage(MFUtil.Translation("SELL_CONFIRM_MESSAGE", MFUtil.Translation(TargetUnit.UnitName), price_str), OnConfirmSell);
        }
    }

    /// <summary>
    /// Acts only when SellUnit reports success. Selling the main hero while HeroGrade is above 0
    /// drops the hero one grade, respawns the main hero, moves any socketed gem onto the new hero's
    /// OrgID, and then saves.
    /// </summary>
    private void OnConfirmSell()
    {
        if (TargetUnit.SellUnit())
        {
            Close();
            if (TargetUnit.IsMainUnit && PlayerManager.PlayerAsset.HeroGrade > 0)
            {
                PlayerManager.PlayerAsset.HeroGrade--;
                // The gem is taken off before the respawn so it can be handed to the new hero
                // object. Without this step it would stay tied to the old hero's id.
                var gem_data = PlayerManager.PlayerAsset.ClearHeroGem();
                var new_hero = UnitManager.instance.SpawnMainHero();
                if (gem_data != null && new_hero != null)
                {
                    gem_data.UnitOrgID = new_hero.OrgID;
                    new_hero.RefreshSocketGem();
                }
                PlayerManager.instance.SaveClient();
            }
        }
    }

    /// <summary>
    /// Looks up the gem equipped on the target unit by matching OrgID. It shows that gem's name and
    /// its description (filled with _param1) as a touch guide, and does nothing when no gem is
    /// equipped.
    /// </summary>
    private void OnPressCurrentEquip()
    {
        var gem_data = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == TargetUnit.OrgID);
        if (gem_data == null)
        {
            return;
        }

        UIManager.instance.ShowTouchGuide(MFUtil.Translation(gem_data.Description._name)
            , MFUtil.Translation(gem_data.Description._description, gem_data.Description._param1), false);
    }

    /// <summary>
    /// Updates the equipped-gem header, then rebuilds the gem grid by reusing pooled children. It
    /// lists only equippable jewel rows for which the player owns at least one unequipped copy,
    /// with that copy count beside each.
    /// </summary>
    private void RefreshGem()
    {
        var current_gem_data = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == TargetUnit.OrgID);
        IconGem.spriteName = current_gem_data == null ? "empty" : current_gem_data.Description._spritename;
        LbEquipGemName.text = current_gem_data == null ? string.Empty : MFUtil.Translation(current_gem_data.Description._name);

        int list_index = 0;
        // Every existing child is hidden first. The return value is then used as the number of
        // children available for reuse, and children beyond the rows that are shown stay hidden.
        int max_child = MFUtil.SetActiveChildAll(GemGrid.gameObject, false);
        for (int i = 0; i < JewelList.Count; i++)
        {
            var gem_row = JewelList[i];

            if(gem_row._isenableequip == false)
            {
                continue;
            }

            // Only gems whose UnitOrgID is empty count here, so gems socketed into any unit are
            // left out. For example, two owned copies with one equipped shows a count of 1.
            var gem_count = PlayerManager.PlayerAsset.PlayerGems.Count(e => e.ID == gem_row._id && e.UnitOrgID == string.Empty);
            if(gem_count == 0)
            {
                continue;
            }

            GameObject child;
            // Children already in the grid are reactivated and reused; only rows beyond the pool
            // create a new item from the prefab.
            if (list_index < max_child)
            {
                child = GemGrid.GetChild(list_index).gameObject;
                child.SetActive(true);
            }
            else
            {
                child = NGUITools.AddChild(GemGrid.gameObject, ListItemGemPrefab as GameObject);             
            }

            ++list_index;

            MFUtil.MakeSprite(child, "Icon_Gem").spriteName = gem_row._spritename;
            MFUtil.MakeLabel(child, "Lb_Count").text = gem_count.ToString("N0");
            MFUtil.MakeLabel(child, "Lb_GemName").text = MFUtil.Translation(gem_row._name);

            var btn_gem = MFUtil.MakeButton(child, "Btn_Gem");
            // A reused child still holds the delegates from the previous rebuild. They are cleared
            // first so one click does not fire the handlers of several earlier rows.
            btn_gem.onClick.Clear();
            btn_gem.onPress.Clear();
            EventDelegate.Add(btn_gem.onPress, () =>
                {
                    UIManager.instance.ShowTouchGuide(MFUtil.Translation(gem_row._name), MFUtil.Translation(gem_row._description, gem_row._param1), false);
                });

            // Each iteration captures its own gem_row and target_gem, so every row's click opens
            // the gem menu for the first unequipped copy of that row's jewel.
            var target_gem = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.ID == gem_row._id && e.UnitOrgID == string.Empty);
            EventDelegate.Add(btn_gem.onClick, () =>
                {
                    var gem_menu = GetUI(MFDefine.UI_CONTENT_TYPE.GEM_MENU) as UIContentGemMenu;
                    gem_menu.SetCallback(OnEquipGem, OnSellGem);
                    gem_menu.Open(target_gem);
                });
        }

        GemGrid.Reposition();
    }

    /// <summary>
    /// Equips the chosen jewel on the target unit by its description id. It then asks for both the
    /// gem list and the full form to refresh on the next tick instead of refreshing inline, and
    /// saves.
    /// </summary>
    private void OnEquipGem(PlayerManager.PlayerGem gem_data)
    {
        PlayerManager.PlayerAsset.EquipGem(TargetUnit.OrgID, gem_data.Description._id);
        ExecuteOnNextTick(RefreshGem);
        RefreshUINextTick();
        SoundManager.PlayUIOpened();
        PlayerManager.instance.SaveClient();
    }

    /// <summary>
    /// Removes one gem of this description and pays its sell price in the listed currency. The
    /// payout, sound, refresh and save happen only when the removal succeeds.
    /// </summary>
    private void OnSellGem(PlayerManager.PlayerGem gem_data)
    {
        if (PlayerManager.PlayerAsset.RemoveGem(gem_data.Description, 1))
        {
            PlayerManager.GiveByPriceType((MFDefine.PRICE_TYPE)gem_data.Description._sellpricetype, gem_data.Description._sellpriceamount);
            SoundManager.PlayAquireCoinSnd();

            ExecuteOnNextTick(RefreshGem);
            RefreshUINextTick();
            PlayerManager.instance.SaveClient();
        }
    }

    /// <summary>
    /// Rebuilds the gem list only once the slide-open finishes; a finished close leaves the list as
    /// it is.
    /// </summary>
    private void OnFinishedTween()
    {
        if (TweenOpened)
        {
            RefreshGem();
        }
    }

    private void OnOpenGem()
    {
        TweenOpened = true;
        TweenGem.PlayForward();

        // When gems are unlocked, only the button for the opposite action is shown. When they are
        // locked, both buttons are hidden.
        BtnOpenGem.gameObject.SetActive(PlayerManager.PlayerAsset.IsGemOpened ? !TweenOpened : false);
        BtnCloseGem.gameObject.SetActive(PlayerManager.PlayerAsset.IsGemOpened ? TweenOpened : false);
        SoundManager.PlayUIOpened();
    }

    private void OnCloseGem()
    {
        TweenOpened = false;
        TweenGem.PlayReverse();

        BtnOpenGem.gameObject.SetActive(PlayerManager.PlayerAsset.IsGemOpened ? !TweenOpened : false);
        BtnCloseGem.gameObject.SetActive(PlayerManager.PlayerAsset.IsGemOpened ? TweenOpened : false);
        SoundManager.PlayUIClosed();
    }

    /// <summary>
    /// Clears the gem from the target unit. Both refreshes are deferred, in the same way as the
    /// equip and sell paths.
    /// </summary>
    private void OnUnEquip()
    {
        PlayerManager.PlayerAsset.ClearGem(TargetUnit.OrgID);
        RefreshUINextTick();
        ExecuteOnNextTick(RefreshGem);
        SoundManager.PlayUIClosed();
    }

    /// <summary>
    /// Lights the stars whose 1-based position is at or below grade_level. For example, 3 lights
    /// stars 1 to 3, and 0 lights none.
    /// </summary>
    private void SetGrade(int grade_level)
    {
        for (int i = 0; i < 7; i++)
        {
            GradeArray[i].SetActive(grade_level >= i + 1);
        }
    }

    #region [UiForm functions]
    /// <summary>
    /// A frame counter for Update's throttle. Starting at 3 makes the first Update after an open
    /// raise it to 4 and refresh at once.
    /// </summary>
    private int update_step = 3;

    /// <summary>
    /// An uninitialized form returns right after the base open. Otherwise it re-applies the
    /// received unit, resets both scroll views and redraws the equipped-gem header.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();

        if (!IsInitialized)
        {
            return;
        }

        // Resetting the counter here makes the next Update refresh immediately instead of up to
        // three frames later.
        update_step = 3;
        ApplyUserDataForRefresh();

        if (ScrollView != null)
        {
            ScrollView.ResetPosition();
        }

        if(GemScrollView != null)
        {
            GemScrollView.ResetPosition();
        }

        // Reads TargetUnit.OrgID directly, so reaching this line requires a target unit to be set.
        var current_gem_data = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == TargetUnit.OrgID);
        IconGem.spriteName = current_gem_data == null ? "empty" : current_gem_data.Description._spritename;
        LbEquipGemName.text = current_gem_data == null ? string.Empty : MFUtil.Translation(current_gem_data.Description._name);

        if (IsInitialized)
        {
            SoundManager.PlayUIOpened();
        }
    }

    /// <summary>
    /// Resets the scroll view again once the open tween has finished.
    /// </summary>
    protected override void OnOpenTweenEnded()
    {
        base.OnOpenTweenEnded();
        if (ScrollView != null)
        {
            ScrollView.ResetPosition();
        }
    }

    protected override void OnUserData()
    {
        base.OnUserData();
        ApplyUserDataForRefresh();
    }

    /// <summary>
    /// Copies ReceivedData into TargetUnit and redraws, but only when it holds a UnitBase. A null
    /// value also fails the type test, so TargetUnit keeps its previous value.
    /// </summary>
    private void ApplyUserDataForRefresh()
    {
        if (ReceivedData != null && ReceivedData is UnitBase)
        {
            TargetUnit = ReceivedData as UnitBase;
            RefreshUI();
        }
    }

    /// <summary>
    /// Clears ReceivedData so a later open without new data does not re-apply it. The TargetUnit
    /// field itself is left unchanged. It also hides the skill detail panel.
    /// </summary>
    protected override void OnClose()
    {
        ReceivedData = null;
        RootSkillDetail.SetActive(false);

        if (IsInitialized)
        {
            SoundManager.PlayUIClosed();
        }
    }

    /// <summary>
    /// Joins the non-null skill descriptions of the unit's current level, each followed by a blank
    /// line, and toggles the detail panel. The text is rebuilt on every press, including the press
    /// that closes the panel.
    /// </summary>
    private void OnSkillDetail()
    {
        if(TargetUnit == null)
        {
            return;
        }

        string full_desc = string.Empty;
        // Casts the target to Unit to reach LevelDescription.
        var lv_skill_list = (TargetUnit as Unit).LevelDescription.SkillList;

        for (int i = 0; i < lv_skill_list.Count; i++)
        {
            var skill = lv_skill_list[i];
            if (skill == null)
            {
                continue;
            }

            full_desc += skill.SkillTextDescription + "\n\n";
        }

        LbSkillDetail.text = full_desc;
        RootSkillDetail.SetActive(!RootSkillDetail.activeSelf);
    }

    /// <summary>
    /// Re-reads HP, evade, critical rate and skill cooldowns on every fourth frame. With the
    /// counter reset to 3, the frames that refresh are the 1st, 5th, 9th and so on after an open.
    /// </summary>
    void Update()
    {
        update_step += 1;

        if (TargetUnit == null || update_step % 4 != 0)
        {
            return;
        }

        update_step = 0;

        var add_hp = TargetUnit.Add_HP;
        // A bonus value is added in parentheses only when it is positive. For example, HP 80, max
        // 100 and bonus 20 gives "80 / 100(+20)", with number formatting as done by
        // GetFloatString.
        LbHp.text = MFUtil.GetFloatString(TargetUnit.HP) + " / " + MFUtil.GetFloatString(TargetUnit.MaxHP) + (add_hp > 0 ? "(+" + MFUtil.GetFloatString(add_hp) + ")" : string.Empty);
        LbEvade.text = TargetUnit.Total_EvadePercent.ToString("N0") + "%" + ((TargetUnit.Add_EvadePercent > 0) ? ("(+" + TargetUnit.Add_EvadePercent.ToString("N0") + "%)") : string.Empty);
        LbCritical.text = TargetUnit.TotalCriticalPercent.ToString("N0") + "%" + ((TargetUnit.AddCriticalPercent > 0) ? ("(+" + TargetUnit.AddCriticalPercent.ToString("N0") + "%)") : string.Empty);

        if(TargetUnit.LogicSkills.Count == 0)
        {
            PbSkill1.value = 0.0f;
            PbSkill2.value = 0.0f;
            return;
        }

        // Each bar shows elapsed cooldown as 1 minus the remaining ratio. A remaining ratio of
        // 0.25 fills the bar to 0.75.
        PbSkill1.value = 1.0f - TargetUnit.LogicSkills[0].RemainTimeRatio();

        if (TargetUnit.LogicSkills.Count > 1)
        {
            PbSkill2.value = 1.0f - TargetUnit.LogicSkills[1].RemainTimeRatio();
        }
        else
        {
            PbSkill2.value = 0.0f;
        }
    }

    /// <summary>
    /// Closes the form when there is no target. Otherwise it redraws the labels, stats, skill
    /// names, stars, sell controls and gem buttons, then either the hero upgrade panel or the
    /// recipe list. The gem list is rebuilt only while its panel is open.
    /// </summary>
    public override void RefreshUI()
    {
        if (!IsInitialized)
        {
            return;
        }

        base.RefreshUI();

        if (TargetUnit == null)
        {
            Close();
            return;
        }

        LbUnitName.text = MFUtil.Translation(TargetUnit.UnitName);
        LbUnitGradeTitle.text = MFUtil.Translation("GRADE");
        // The grade number is cast to UNIT_GRADE, and the enum member's name is shown as the grade
        // text.
        LbUnitGradeName.text = ((MFDefine.UNIT_GRADE)TargetUnit.GradeLevel).ToString();
        LbUnitGradeName.color = TargetUnit.GradeColor;
        LbEquip.text = MFUtil.Translation("EQUIP_GEM");
        LbUnEquip.text = MFUtil.Translation("CLOSE");

        var add_dps = TargetUnit.Add_Dps;
        var add_hp = TargetUnit.Add_HP;

        Lb_DpsTitle.text = MFUtil.Translation("DPS");
        Lb_HPTitle.text = MFUtil.Translation("HP");
        Lb_CriticalTitle.text = MFUtil.Translation("CRITICAL_RATE");
        Lb_EvadeTitle.text = MFUtil.Translation("EVADE_RATE");

        LbHp.text = MFUtil.GetFloatString(TargetUnit.HP) + " / " + MFUtil.GetFloatString(TargetUnit.MaxHP) + (add_hp > 0 ? "(+" + MFUtil.GetFloatString(add_hp) + ")" : string.Empty);
        LbDPS.text = MFUtil.GetFloatString(TargetUnit.Total_Dps) + (add_dps > 0 ? "(+" + MFUtil.GetFloatString(add_dps) + ")" : string.Empty);
        LbEvade.text = TargetUnit.Total_EvadePercent.ToString("N0") + "%" + ((TargetUnit.Add_EvadePercent > 0) ? ("(+" + TargetUnit.Add_EvadePercent.ToString("N0") + "%)") : string.Empty);
        LbCritical.text = TargetUnit.TotalCriticalPercent.ToString("N0") + "%" + ((TargetUnit.AddCriticalPercent > 0) ? ("(+" + TargetUnit.AddCriticalPercent.ToString("N0") + "%)") : string.Empty);
        LbLevel.text = TargetUnit.Level.ToString("N0");

        if (TargetUnit.LogicSkills.Count > 0)
        {
            LbDesc.text = MFUtil.Translation(TargetUnit.LogicSkills[0]._skillName) + LV_STR + TargetUnit.LogicSkills[0].SkillLevel;
        }
        else
        {
            LbDesc.text = string.Empty;
        }
        if (TargetUnit.LogicSkills.Count > 1)
        {
            LbDesc2.text = MFUtil.Translation(TargetUnit.LogicSkills[1]._skillName) + LV_STR + TargetUnit.LogicSkills[1].SkillLevel;
        }
        else
        {
            LbDesc2.text = string.Empty;
        }

        // GradeLevel is 0-based but stars count from 1, so grade 0 shows one star and grade 6
        // shows all seven.
        SetGrade(TargetUnit.GradeLevel + 1);

        MFUtil.SetPriceIcon(TargetUnit.SellPriceType, IconSell);
        IconSell.MakePixelPerfect();
        LbSellPrice.text = TargetUnit.SellPriceAmount.ToString("N0");

        // The main hero counts as custom only above grade 0; every other unit always counts as
        // custom. This value also decides whether the sell price is shown.
        bool is_custom_hero = (TargetUnit.IsMainUnit) ? (TargetUnit.GradeLevel != 0) : true;
        bool is_valid = !TargetUnit.IsCopy && is_custom_hero && TargetUnit.Team == MFDefine.TEAM.FRIEND;
        // The main hero's button follows is_custom_hero alone. Any other unit must be an original,
        // friendly unit, and more than two living friendly units must exist, counting the main
        // hero and the target itself. With three such units the button is enabled; with two it is
        // disabled.
        bool active_sell_button = TargetUnit.IsMainUnit ?
                                   is_custom_hero :
                                   is_valid && UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsDead).Count() > 2;
 
        BtnSell.isEnabled = active_sell_button;
        LbSell.text = MFUtil.Translation("SELL");
        LbSell.color = active_sell_button ? Color.white : Color.gray;
        LbSellPrice.color = active_sell_button ? Color.white : Color.gray;
        SellPriceRoot.SetActive(is_custom_hero);

        // Here gem panel access is gated by the highest main stage reached. At 19 both buttons are
        // hidden; at 20 or more the button for the opposite action is shown.
        BtnOpenGem.gameObject.SetActive(PlayerManager.PlayerAsset.m_MaxMainStage >= 20 ? !TweenOpened : false);
        BtnCloseGem.gameObject.SetActive(PlayerManager.PlayerAsset.m_MaxMainStage >= 20 ? TweenOpened : false);

        // The main hero has no mix recipes, so the recipe rows are hidden and named "f", and the
        // upgrade panel is drawn instead.
        if (TargetUnit.IsMainUnit)
        {
            for (int i = 0; i < Grid.transform.childCount; i++)
            {
                var child = Grid.transform.GetChild(i);
                child.gameObject.SetActive(false);
                child.name = "f";
            }
            RefreshHeroList();            
        }
        else
        {
            RootHeroUpgrade.SetActive(false);
            RefreshSummonList();
        }

        if (TweenOpened)
        {
            RefreshGem();
        }
    }

    /// <summary>
    /// Finds the player-character unit row one grade above the current one. For example, grade 2
    /// looks for grade 3. When no such row exists the upgrade panel is hidden. Otherwise it shows
    /// the current and next heroes' level-1 stats side by side, plus the cost taken from the
    /// current unit's level-1 row.
    /// </summary>
    private void RefreshHeroList()
    {
        if (TargetUnit == null || !TargetUnit.IsMainUnit)
        {
            Debug.LogError("TargetUnit is not main_unit");
            return;
        }

        var current_row = TargetUnit.Description.UnitDataRow;
        var next_row = GoogleFu.MFUnit.Instance.Rows.Find(e => e._ispc == true && e._grade == TargetUnit.GradeLevel + 1);

        var org_description = UnitDescription.UnitDescriptionMap[current_row._id];
        var next_description = next_row == null ? null : UnitDescription.UnitDescriptionMap[next_row._id];

        if (next_description == null)
        {
            RootHeroUpgrade.SetActive(false);
        }
        else
        {
            if (next_description == null)
            {
                Debug.LogError("could not find next_row");
                return;
            }

            var current_level_row = org_description.GetLevelDescription(1).LevelDataRow;
            var next_level_row = next_description.GetLevelDescription(1).LevelDataRow;
            if (next_level_row == null)
            {
                Debug.LogError("next_level_row row is invalid.");
                return;
            }

            #region desc
            MFUtil.MakeLabel(RootOrgHeroDesc, "sLb_Level").text = MFUtil.Translation("GRADE");
            MFUtil.MakeLabel(RootOrgHeroDesc, "sLb_Dps").text = MFUtil.Translation("DPS");
            MFUtil.MakeLabel(RootOrgHeroDesc, "sLb_HP").text = MFUtil.Translation("HP");
            MFUtil.MakeLabel(RootOrgHeroDesc, "sLb_Evade").text = MFUtil.Translation("EVADE_RATE");
            MFUtil.MakeLabel(RootOrgHeroDesc, "sLb_Critical").text = MFUtil.Translation("CRITICAL_RATE");

            MFUtil.MakeLabel(RootOrgHeroDesc, "Lb_Dps").text = MFUtil.GetFloatString(org_description.Dps(1));
            MFUtil.MakeLabel(RootOrgHeroDesc, "Lb_HP").text = MFUtil.GetFloatString(org_description.HP(1));
            MFUtil.MakeLabel(RootOrgHeroDesc, "Lb_Evade").text = MFUtil.GetFloatString(org_description.Evade(1));
            MFUtil.MakeLabel(RootOrgHeroDesc, "Lb_Critical").text = MFUtil.GetFloatString(org_description.Critical(1));
            MFUtil.MakeLabel(RootOrgHeroDesc, "Lb_Level").text = ((MFDefine.UNIT_GRADE)org_description.UnitDataRow._grade).ToString();

            MFUtil.MakeLabel(RootDestHeroDesc, "sLb_Level").text = MFUtil.Translation("GRADE");
            MFUtil.MakeLabel(RootDestHeroDesc, "sLb_Dps").text = MFUtil.Translation("DPS");
            MFUtil.MakeLabel(RootDestHeroDesc, "sLb_HP").text = MFUtil.Translation("HP");
            MFUtil.MakeLabel(RootDestHeroDesc, "sLb_Evade").text = MFUtil.Translation("EVADE_RATE");
            MFUtil.MakeLabel(RootDestHeroDesc, "sLb_Critical").text = MFUtil.Translation("CRITICAL_RATE");

            MFUtil.MakeLabel(RootDestHeroDesc, "Lb_Dps").text = MFUtil.GetFloatString(next_description.Dps(1));
            MFUtil.MakeLabel(RootDestHeroDesc, "Lb_HP").text = MFUtil.GetFloatString(next_description.HP(1));
            MFUtil.MakeLabel(RootDestHeroDesc, "Lb_Evade").text = MFUtil.GetFloatString(next_description.Evade(1));
            MFUtil.MakeLabel(RootDestHeroDesc, "Lb_Critical").text = MFUtil.GetFloatString(next_description.Critical(1));
            MFUtil.MakeLabel(RootDestHeroDesc, "Lb_Level").text = ((MFDefine.UNIT_GRADE)next_description.UnitDataRow._grade).ToString();
            #endregion


            LbNextHeroName.text = MFUtil.Translation(next_row._name);
            IconNextHero.spriteName = next_row._spritename;
            MFUtil.SetPriceIcon((MFDefine.PRICE_TYPE)current_level_row._leveluppricetype, IconHeroPrice);
            IconHeroPrice.MakePixelPerfect();
            LbHeroPrice.text = current_level_row._leveluppriceamount.ToString("N0");

            RootHeroUpgrade.SetActive(true);
            // The previous handler is removed before the button is set up, so an unaffordable
            // upgrade leaves the button with no click action.
            BtnHeroLevelUp.onClick.Clear();

            bool can_upgrade = PlayerManager.IsEnoughPrice((MFDefine.PRICE_TYPE)current_level_row._leveluppricetype, current_level_row._leveluppriceamount);
            if (can_upgrade)
            {
                LbHeroUpgrade.text = MFUtil.Translation("UPGRADE");
                BtnHeroLevelUp.isEnabled = true;
                // The closure keeps this refresh's rows, so a click charges the cost that was
                // shown and moves to the grade that was shown.
                EventDelegate.Add(BtnHeroLevelUp.onClick, () =>
                {
                    OnUpgradeHero(next_row, current_level_row);
                });
            }
            else
            {
                LbHeroUpgrade.text = MFUtil.Translation("LOW_SOULSTONE");
                BtnHeroLevelUp.isEnabled = false;
            }
        }
    }

    /// <summary>
    /// Charges the level-up cost. Only when the charge succeeds does it raise HeroGrade to the next
    /// row's grade, respawn the main hero and move the socketed gem across. The form closes whether
    /// or not the charge succeeds.
    /// </summary>
    private void OnUpgradeHero(GoogleFu.MFUnitRow next_row, GoogleFu.MFUnitLevelRow current_level_row)
    {
        if (UnitManager.MainHero == null)
        {
            Debug.LogError("MainHero is null");
            return;
        }

        if (PlayerManager.UseByPriceType((MFDefine.PRICE_TYPE)current_level_row._leveluppricetype, current_level_row._leveluppriceamount))
        {
            PlayerManager.PlayerAsset.HeroGrade = next_row._grade;

            var gem_data = PlayerManager.PlayerAsset.ClearHeroGem();
            var new_hero = UnitManager.instance.SpawnMainHero();
            if (gem_data != null && new_hero != null)
            {
                gem_data.UnitOrgID = new_hero.OrgID;
                new_hero.RefreshSocketGem();
            }
        }

        Close();
    }

    /// <summary>
    /// Fills one pooled row per mix recipe whose material list contains the target's OrgID. Each
    /// row shows both materials and the result, coloured by ownership, with lock conditions
    /// applied. Each row is named so that the alphabetical sort orders the rows a, b, c, d, then
    /// hidden rows f.
    /// </summary>
    private void RefreshSummonList()
    {
        // False for copies, the main hero and non-friendly units. Every row for such a target is
        // named "c", whatever its other state.
        bool is_valid = !TargetUnit.IsCopy && !TargetUnit.IsMainUnit && TargetUnit.Team == MFDefine.TEAM.FRIEND;

        int max_child = Grid.transform.childCount;
        for (int i = 0; i < Grid.transform.childCount; i++)
        {
            var child = Grid.transform.GetChild(i);
            child.gameObject.SetActive(false);
            // Every pooled child is hidden and renamed before reuse; any child not reused below
            // stays hidden and sorts last as "f". Its buttons drop the handlers of the last
            // refresh, or Mix would also run the recipe another unit showed in this row.
            child.name = "f";
            foreach (UIButton btn in child.GetComponentsInChildren<UIButton>(true)) btn.onClick.Clear();
        }

        // A recipe is listed when either material slot holds the target. Only slots 0 and 1 are
        // read as materials, and the recipe's own id is the result unit.
        var target_mixes = GoogleFu.MFMix.Instance.Rows.Where(e => e._materialunitlist.Contains(TargetUnit.OrgID)).ToList();
        for (int i = 0; i < target_mixes.Count; i++)
        {
            GameObject child;
            if (i < max_child)
            {
                child = Grid.GetChild(i).gameObject;
                child.SetActive(true);
            }
            else
            {
                child = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);
            }

            var mix_row = target_mixes[i];            

            var icon_mtrl_1 = MFUtil.MakeSprite(child, "Icon_Mtrl_1");
            var icon_mtrl_2 = MFUtil.MakeSprite(child, "Icon_Mtrl_2");
            var icon_mtrl_3 = MFUtil.MakeSprite(child, "Icon_Mtrl_3");
            var lb_mtrl_1 = MFUtil.MakeLabel(child, "Lb_Mtrl_1");
            var lb_mtrl_2 = MFUtil.MakeLabel(child, "Lb_Mtrl_2");
            var lb_mtrl_3 = MFUtil.MakeLabel(child, "Lb_Mtrl_3");
            var lb_price = MFUtil.MakeLabel(child, "Lb_Price");

            var row_1 = UnitManager.instance.GetUnitRowByID(mix_row._materialunitlist[0]);
            var row_2 = UnitManager.instance.GetUnitRowByID(mix_row._materialunitlist[1]);
            var row_result = UnitManager.instance.GetUnitRowByID(mix_row._id);

            bool is_exist_1 = false;
            bool is_exist_2 = false;
            bool is_exist_recipe = false;
            var is_lock = false;
            if (!TargetUnit.IsCopy)
            {
                // The required count is how many times the id appears in the material list. For a
                // recipe listing X twice, both checks ask for two units of X. A copy never reaches
                // these checks, so its recipes show no owned materials.
                is_exist_1 = UnitManager.instance.IsExistUnitAsOrg(row_1._id, mix_row._materialunitlist.Count(e => e == row_1._id));
                is_exist_2 = UnitManager.instance.IsExistUnitAsOrg(row_2._id, mix_row._materialunitlist.Count(e => e == row_2._id));
                is_exist_recipe = is_exist_1 && is_exist_2;
            }

            icon_mtrl_1.spriteName = row_1._spritename;
            icon_mtrl_2.spriteName = row_2._spritename;
            icon_mtrl_3.spriteName = row_result._spritename;
            lb_mtrl_1.text = MFUtil.Translation(row_1._name);
            lb_mtrl_2.text = MFUtil.Translation(row_2._name);
            lb_mtrl_3.text = MFUtil.Translation(row_result._name);

            // If both slots are the target's own id and the pair is not complete, the first slot
            // is still highlighted, because the target itself is one of the two.
            if(row_1._id == row_2._id && !is_exist_recipe && row_1._id == TargetUnit.OrgID)
            {
                lb_mtrl_1.color = Color.yellow;
                icon_mtrl_1.color = Color.white;
            }
            else
            {
                lb_mtrl_1.color = is_exist_1 ? Color.yellow : Color.gray;
                icon_mtrl_1.color = is_exist_1 ? Color.white : Color.gray;
            }


            lb_mtrl_2.color = is_exist_2 ? Color.yellow : Color.gray;
            icon_mtrl_2.color = is_exist_2 ? Color.white : Color.gray;
         
            lb_mtrl_3.color = Color.white;

            MFUtil.MakeButton(child, "Btn_Mtrl_1", () =>
                {
                    OpenUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL, row_1);
                });

            MFUtil.MakeButton(child, "Btn_Mtrl_2", () =>
                {
                    OpenUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL, row_2);
                });

            MFUtil.MakeButton(child, "Btn_Mtrl_3", () =>
                {
                    OpenUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL, row_result);
                });

            lb_price.text = mix_row._price.ToString("N0");
            // The click checks coins again before mixing, then closes any open unit detail and
            // this form. This covers a coin balance that changed after the row was drawn.
            var btn_mix = MFUtil.MakeButton(child, "Btn_Mix", () =>
                {
                    if (PlayerManager.IsEnoughCoin(mix_row._price))
                    {
                        UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL);
                        UnitManager.instance.MixUnit(mix_row, TargetUnit);                        
                        Close();
                    }
                });
          
            bool can_open = true;

            var lock_root = MFUtil.FindObject(child, "Lock_Root");
            lock_root.SetActive(false);
            var lock_ss = MFUtil.FindObject(child, "LockSS");
            lock_ss.SetActive(false);

            MFUtil.MakeLabel(child, "Lb_Lock_Text").text = MFUtil.Translation("LOCK");

            // A result that unlocks at a later main stage locks the row and clears
            // is_exist_recipe, which makes the row unmixable regardless of the materials owned.
            if (row_result._aquirestagelevel > PlayerManager.PlayerAsset.m_MainStage)
            {
                is_exist_recipe = false;
                lock_root.SetActive(true);
                MFUtil.MakeLabel(child, "Lb_Lock").text = MFUtil.Translation("ACHIEVE_STAGE", row_result._aquirestagelevel.ToString("N0"));
                is_lock = true;
            }
            else
            {
                // Higher result grades need both the DPS and the HP upgrade level, plus one, to
                // reach a threshold: 20 for SS, 15 for S, 10 for A and 5 for B. For example, DPS
                // level 14 and HP level 16 meet the S threshold, but DPS level 13 does not. Other
                // grades have no upgrade requirement.
                switch((MFDefine.UNIT_GRADE)row_result._grade)
                {
                    case MFDefine.UNIT_GRADE.SS:
                        if (PlayerManager.PlayerAsset.m_DpsUpgradeLevel + 1 < 20 || PlayerManager.PlayerAsset.m_HPUpgradeLevel + 1 < 20)
                        {
                            can_open = false;
                            lock_root.SetActive(true);
                            MFUtil.MakeLabel(lock_root, "Lb_Lock").text = MFUtil.Translation("MIX_CONDITION_DPS", 20.ToString());
                        }
                        break;

                    case MFDefine.UNIT_GRADE.S:
                        if (PlayerManager.PlayerAsset.m_DpsUpgradeLevel + 1 < 15 || PlayerManager.PlayerAsset.m_HPUpgradeLevel + 1 < 15)
                        {
                            can_open = false;
                            lock_root.SetActive(true);
                            MFUtil.MakeLabel(lock_root, "Lb_Lock").text = MFUtil.Translation("MIX_CONDITION_DPS", 15.ToString());
                        }
                        break;

                    case MFDefine.UNIT_GRADE.A:
                        if (PlayerManager.PlayerAsset.m_DpsUpgradeLevel + 1 < 10 || PlayerManager.PlayerAsset.m_HPUpgradeLevel + 1 < 10)
                        {
                            can_open = false;
                            lock_root.SetActive(true);
                            MFUtil.MakeLabel(lock_root, "Lb_Lock").text = MFUtil.Translation("MIX_CONDITION_DPS", 10.ToString());
                        }
                        break;

                    case MFDefine.UNIT_GRADE.B:
                        if (PlayerManager.PlayerAsset.m_DpsUpgradeLevel + 1 < 5 || PlayerManager.PlayerAsset.m_HPUpgradeLevel + 1 < 5)
                        {
                            can_open = false;
                            lock_root.SetActive(true);
                            MFUtil.MakeLabel(lock_root, "Lb_Lock").text = MFUtil.Translation("MIX_CONDITION_DPS", 5.ToString());
                        }
                        break;
                }

                if (can_open)
                {
                    // Grade 5 results are capped at three friendly non-main grade-5 units in total
                    // and at one unit of this id; grade 6 is capped at one. A full cap sets is_lock,
                    // which keeps the mix button disabled.
                    if (row_result._grade == 5)
                    {
                        if(UnitManager.instance.UnitList.Where(e => !e.IsMainUnit && e.Team == MFDefine.TEAM.FRIEND && e.GradeLevel == 5).Count() >= 3)
                        {
                            lock_root.SetActive(true);
                            lock_ss.SetActive(true);

                            MFUtil.MakeLabel(child, "Lb_Lock").text = string.Empty;
                            MFUtil.MakeLabel(child, "Lb_LockSS").text = MFUtil.Translation("FULL_TOTAL_SS");
                            is_lock = true;
                        }
                        else if (UnitManager.instance.UnitList.Where(e => e.OrgID == row_result._id).Count() >= 1)
                        {
                            lock_root.SetActive(true);
                            lock_ss.SetActive(true);
                            MFUtil.MakeLabel(child, "Lb_Lock").text = string.Empty;
                            MFUtil.MakeLabel(child, "Lb_LockSS").text = MFUtil.Translation("FULL_SS", MFUtil.Translation(row_result._name));
                            is_lock = true;
                        }
                    }
                    else if (row_result._grade == 6)
                    {
                        if (UnitManager.instance.UnitList.Where(e => !e.IsMainUnit && e.Team == MFDefine.TEAM.FRIEND && e.GradeLevel == 6).Count() >= 1)
                        {
                            lock_root.SetActive(true);
                            lock_ss.SetActive(true);
                            MFUtil.MakeLabel(child, "Lb_Lock").text = string.Empty;
                            MFUtil.MakeLabel(child, "Lb_LockSS").text = MFUtil.Translation("FULL_TOTAL_SSS");
                            is_lock = true;
                        }
                    }
                }
            }

            // Mixing needs the row unlocked, both materials owned and enough coins. A row short
            // only on coins has its label changed to the low-gold text.
            bool is_enough_coin = PlayerManager.Coin >= mix_row._price;
            bool can_mix = can_open && !is_lock && is_exist_recipe && is_enough_coin;
            btn_mix.isEnabled = can_mix;
            var cost_title = is_enough_coin ? MFUtil.Translation("MIX") : MFUtil.Translation("LOW_GOLD");
            var lb_mix = MFUtil.MakeLabel(btn_mix.gameObject, "Lb_Mix");
            lb_mix.text = cost_title;
            lb_mix.color = can_mix ? Color.white : Color.gray;
            // "a" marks a mixable row and "b" a valid target whose recipe cannot be mixed yet. "c"
            // marks an invalid target and "d" a locked row.
            child.name = !is_valid ? "c" : is_lock ? "d" : can_mix ? "a" : "b";
        }

        // 가능/불가능 순서로 정렬
        Grid.sorting = UIGrid.Sorting.Alphabetic;
        Grid.Reposition();
    }
    #endregion
}

/*
 * Shows the player's owned mutants as a scrolling list with stats and a level-up button for each,
 * plus a collection rate over the anchor-team mutants. InitMapping binds the labels, grid and
 * close buttons and loads the list item prefab. OnOpen calls RefreshUI, which rebuilds the grid
 * from the MFUnit table and the player's mutants, reusing existing grid children before adding new
 * ones. Each enabled level-up button calls OnConfirmLevelUp with its row and price; that method
 * raises the level, respawns the matching units on the field, spends soulstones and asks for a
 * refresh on the next tick. SetLevelData fills one stat panel for a given level.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using GoogleFu;

public class UIContentCollection : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private UIButton BtnClose;
    private UnityEngine.Object ListItemPrefab;
    private UILabel LbTitle;
    private UILabel LbDesc;
    private UILabel LbCollectionRate;
    private UILabel LbEmpty;
    // ### REF. FROM INSPECTOR ###

    private Color ActivatedDescColor = new Color(0.745098174f, 0.611764729f, 0.372549027f, 1.0f);

    private List<UIButton> reward_btns = new List<UIButton>();

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        LbTitle = MakeLabel("sLb_Title");
        LbDesc = MakeLabel("sLb_Desc");
        Grid = MakeGrid("Grid");
        ScrollView = MakeScrollView("ScrollView");
        // Both the close area and the close icon call Close, so tapping outside the panel closes
        // it the same way as the icon.
        BtnClose = MakeButton("Btn_CloseArea", Close); // Area
        MakeButton("Btn_Close", Close); // Icon
        LbCollectionRate = MakeLabel("Lb_CollectionRate");
        LbEmpty = MakeLabel("Lb_Empty");

        // RefreshUI instantiates this prefab only when the grid has fewer children to reuse than
        // there are collected mutants.
        ListItemPrefab = Resources.Load("UI/ListItems/LI_MutantInfo");
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // The grid is rebuilt before ResetPosition, so the scroll view is reset against the new
        // content.
        RefreshUI();

        if (ScrollView != null)
        {
            ScrollView.ResetPosition();
        }

        if (IsInitialized)
        {
            SoundManager.PlayUIOpened();
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

        if (IsInitialized)
        {
            SoundManager.PlayUIClosed();
        }
    }

    public override void RefreshUI()
    {
        if(!IsInitialized)
        {
            return;
        }

        var player_info = PlayerManager.GetPlayerAsset();

        // Every grid child is hidden, and the count of existing children is kept. The loop below
        // reactivates only as many as it needs, so rows left over from a longer list stay hidden.
        var prev_items_count = MFUtil.SetActiveChildAll(Grid.gameObject, false);

        reward_btns.Clear();

        // Both counts take only anchor-team mutants, so other owned mutants do not push the rate
        // above 100. With no anchor mutants in the table the rate is 0.
        int all_anchormutants_count = GoogleFu.MFUnit.Instance.Rows.Count(e => e._team == (int)MFDefine.UNIT_TEAM.ANCHORMUTANT && e._ismutant == true);
        // The list holds every mutant row of any team that the player owns, in table order. Only
        // the anchor-team subset counts toward the rate.
        List<GoogleFu.MFUnitRow> collected_unit_datas = GoogleFu.MFUnit.Instance.Rows.Where(e => e._ismutant == true && player_info.PlayerMutants.Exists(d => d.MutantID == e._id)).ToList();
        // The float cast prevents integer division. For example, 3 of 12 anchor mutants owned
        // gives 3 / 12 * 100 = 25, which N1 shows as "25.0".
        float collect_rate = all_anchormutants_count == 0 ? 0f : ((float)collected_unit_datas.Count(e => e._team == (int)MFDefine.UNIT_TEAM.ANCHORMUTANT) / all_anchormutants_count) * 100.0f;

        LbTitle.text = MFUtil.Translation("MUTANT_COLLECTION");
        LbDesc.text = MFUtil.Translation("DESCRIPTION") + " : " + MFUtil.Translation("COLLECTION_DESC_TEXT");
        LbCollectionRate.text = MFUtil.Translation("COLLECTION_RATE", new string[]{collect_rate.ToString("N1")});

        // The empty label shows only when the player owns no mutant rows at all.
        LbEmpty.gameObject.SetActive(collected_unit_datas.Count <= 0);
        LbEmpty.text = MFUtil.Translation("EMPTY_AQUIRED_SUMMONS");

        for (int i = 0; i < collected_unit_datas.Count; ++i)
        {
            var mutant_row = collected_unit_datas[i];

            // This always finds an entry, because the row passed the same ownership test in the
            // Where filter above.
            var found_player_mutant = player_info.PlayerMutants.Find( e => e.MutantID == mutant_row._id);

            GameObject go = null;

            // Hidden children are reused in index order; new prefab instances are added only after
            // those run out.
            if (i < prev_items_count)
            {
                go = Grid.GetChild(i).gameObject;
                go.SetActive(true);
            }
            else
            {
                go = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);
            }

            UILabel lb_name = MFUtil.MakeLabel(go, "Lb_Name");
            lb_name.text = "Lv" + found_player_mutant.MutantLevel + " " + MFUtil.Translation(mutant_row._name);

            UILabel lb_grade = MFUtil.MakeLabel(go, "Lb_Grade");
            lb_grade.text = ((MFDefine.UNIT_GRADE)mutant_row._grade).ToString();

            // A grade outside D to SS leaves the label's color as it was.
            switch ((MFDefine.UNIT_GRADE)mutant_row._grade)
            {
                case MFDefine.UNIT_GRADE.D: lb_grade.color = MFDefine.DGradeColor; break;
                case MFDefine.UNIT_GRADE.C: lb_grade.color = MFDefine.CGradeColor; break;
                case MFDefine.UNIT_GRADE.B: lb_grade.color = MFDefine.BGradeColor; break;
                case MFDefine.UNIT_GRADE.A: lb_grade.color = MFDefine.AGradeColor; break;
                case MFDefine.UNIT_GRADE.S: lb_grade.color = MFDefine.SGradeColor; break;
                case MFDefine.UNIT_GRADE.SS: lb_grade.color = MFDefine.SSGradeColor; break;
            }

            UISprite icon_unit = MFUtil.MakeSprite(go, "Icon_Unit");
            icon_unit.spriteName = mutant_row._spritename;

            var unit_desc = UnitDescription.UnitDescriptionMap[mutant_row._id];

            // The left panel shows the current level and the right panel the next one.
            // SetLevelData shows dashes when the next level is above MaxLevel.
            SetLevelData(unit_desc, found_player_mutant.MutantLevel, MFUtil.FindObject(go, "OrgDesc"));
            SetLevelData(unit_desc, found_player_mutant.MutantLevel + 1, MFUtil.FindObject(go, "DestDesc"));

            // 업그레이드 설정.
            var level_row = unit_desc.GetLevelDescription(found_player_mutant.MutantLevel);

            // A price below zero in the level table marks the last level. That row gets "MAX", an
            // empty price label and a disabled button.
            bool is_max_level = level_row.LevelDataRow._leveluppriceamount < 0;
            bool is_enough_soulstone = false;

            is_enough_soulstone =  is_max_level ? false : PlayerManager.IsEnoughSoulStone(level_row.LevelDataRow._leveluppriceamount);

            bool is_upgradable = is_max_level == false && is_enough_soulstone == true;

            UIButton btn_levelup = MFUtil.MakeButton(go, "Btn_Levelup");
            // Handlers from an earlier refresh are removed first, so a reused item never fires for
            // a mutant it showed before.
            btn_levelup.onClick.Clear();
            btn_levelup.isEnabled = is_upgradable;

            UILabel lb_upgrade = MFUtil.MakeLabel(go, "Lb_Upgrade");
            UILabel lb_price = MFUtil.MakeLabel(go, "Lb_CoinPrice");
            lb_price.text = is_max_level ? string.Empty : level_row.LevelDataRow._leveluppriceamount.ToString("N0");
            if (is_upgradable == true)
            {
                lb_upgrade.text = MFUtil.Translation("UPGRADE");
                // mutant_row and level_row are declared inside the loop body, so each button's
                // delegate keeps its own row and price.
                EventDelegate.Add(btn_levelup.onClick, delegate()
                                  {
                    OnConfirmLevelUp(mutant_row, level_row.LevelDataRow._leveluppriceamount);
                });
            }
            else if (is_max_level == true)
            {
                lb_upgrade.text = "MAX";
            }
            else if (is_enough_soulstone == false)
            {
                lb_upgrade.text = MFUtil.Translation("LOW_SOULSTONE");
            }
        }

        base.RefreshUI();

        // repositionNow asks the grid to lay out its reactivated and new children.
        Grid.repositionNow = true;
    }

    /// <summary>
    /// The button's state can be out of date when it is clicked, so the row, ownership, soulstones
    /// and the level cap are checked again before anything changes.
    /// </summary>
    private void OnConfirmLevelUp(GoogleFu.MFUnitRow mutant_unit_row, int soulstone_count)
    {
        if (mutant_unit_row == null)
        {
            Debug.LogError("unit row is null.");
            return;
        }

        var mutant_data = PlayerManager.PlayerAsset.PlayerMutants.Find(e => e.MutantID == mutant_unit_row._id);

        if (mutant_data == null)
        {
            Debug.LogError("mutant_data is null");
            return;
        }

        if (PlayerManager.IsEnoughSoulStone(soulstone_count) == false)
        {
            Debug.LogError("not enought soulstone count.");
            return;
        }

        // A fixed cap of 10 applies here, separate from the table-driven max check in RefreshUI.
        if( mutant_data.MutantLevel >= 10)
        {
            Debug.LogError("Mutantlevel is max");
            return;
        }

        mutant_data.MutantLevel++;

        // UnitBase를 찾는다.
        List<UnitBase> found_unitbases = UnitManager.instance.UnitList.Where(e => e.GradeLevel == mutant_unit_row._grade && e.RaceID == mutant_unit_row._race).ToList();

        for(int i = 0; i < found_unitbases.Count; ++i)
        {
            var unitbase = found_unitbases[i];

            // Copies are skipped, so only original units are replaced.
            if(unitbase == null || unitbase.IsCopy == true)
            {
                continue;
            }

            // Each replacement spawns with the old unit's id and team at the new level, at the old
            // unit's position.
            var spawned = UnitManager.instance.SpawnUnit(unitbase.ID, mutant_data.MutantLevel, unitbase.Team);
            spawned.transform.position = unitbase.transform.position;

            ResourceLoader.QuickInstantiate("Effect/Old/fx_level_up", unitbase.transform.position, Quaternion.Euler(Vector3.forward * UnityEngine.Random.Range(0f, 360f)));

            MFUtil.ShowText("Lv" + mutant_data.MutantLevel, Color.yellow, unitbase.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.MORE_EXPAND);

            // The old unit is removed only after its position has served the spawn, the effect and
            // the text.
            unitbase.Remove();
        }

        // Soulstones are spent after the respawn. The list is then redrawn on the next tick with
        // the new level and balance.
        PlayerManager.UseSoulStone(soulstone_count);

        SoundManager.PlayMixMutantSnd();

        RefreshUINextTick();
    }

    /// <summary>
    /// Label titles are always set. When level is above MaxLevel, every value label shows "-"
    /// instead.
    /// </summary>
    private void SetLevelData(UnitDescription unit_desc, int level, GameObject root_desc)
    {
        bool is_max_level = level > unit_desc.MaxLevel;

        MFUtil.MakeLabel(root_desc, "sLb_Dps").text = MFUtil.Translation("DPS");
        MFUtil.MakeLabel(root_desc, "sLb_HP").text = MFUtil.Translation("HP");
        MFUtil.MakeLabel(root_desc, "sLb_Evade").text = MFUtil.Translation("EVADE_RATE");
        MFUtil.MakeLabel(root_desc, "sLb_Critical").text = MFUtil.Translation("CRITICAL_RATE");

        string dps_text = string.Empty;

        if(is_max_level == false)
        {
            var dps_value = unit_desc.Dps(level);

            // The decimals shrink with size: 12.34 shows "12", 3.456 shows "3.5" and 0.456 shows
            // "0.46".
            if(dps_value >= 10f)
            {
                dps_text = dps_value.ToString("N0");
            }
            else if(dps_value >= 1f)
            {
                dps_text = dps_value.ToString("N1");
            }
            else
            {
                dps_text = dps_value.ToString("N2");
            }
        }

        MFUtil.MakeLabel(root_desc, "Lb_Level").text = is_max_level ? "-" : level.ToString();
        MFUtil.MakeLabel(root_desc, "Lb_Dps").text = is_max_level ? "-" : dps_text;
        MFUtil.MakeLabel(root_desc, "Lb_HP").text = is_max_level ? "-" : unit_desc.HP(level).ToString();
        MFUtil.MakeLabel(root_desc, "Lb_Evade").text = is_max_level ? "-" : unit_desc.Evade(level) + "%";
        MFUtil.MakeLabel(root_desc, "Lb_Critical").text = is_max_level ? "-" : unit_desc.Critical(level) + "%";
    }
}

/*
 * Shows the gem mixing window: six grade tabs, each with a count of free gems of that grade, and a
 * grid of recipes whose result gem is of the selected grade. Each recipe row shows the two
 * material gems and the result, with owned and required counts, the price, and a mix button. The
 * button is enabled only when both materials and the price suffice. Tab clicks and mixes both
 * change state and then schedule RefreshUI for the next tick, which rebuilds the rows from current
 * player assets and reuses existing grid children. A mix spends the price, removes the materials,
 * adds the result, saves, and notifies mission tracking.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using GoogleFu;

public class UIContentMixGem : UiForm
{
    /// <summary>
    /// The selected grade tab. It starts at the enum's zero value and is kept between openings, so
    /// OnOpen reselects the last tab.
    /// </summary>
    private MFDefine.GEM_GRADE CurrentGemGrade;

    private UIScrollView ScrollView;
    private UIGrid Grid;

    private UIScrollView MenuScrollView;
    private UIGrid MenuGrid;

    private UILabel Lb_ETC1;
    private UILabel Lb_ETC2;
    private UILabel Lb_ETC3;

    private UILabel Lb_GemD;
    private UILabel Lb_GemC;
    private UILabel Lb_GemB;
    private UILabel Lb_GemA;
    private UILabel Lb_GemS;
    private UILabel Lb_GemSS;

    /// <summary>
    /// Indexed by GEM_GRADE value. The six tabs are the first six children of MenuGrid, in enum
    /// order.
    /// </summary>
    private UIButton[] GradeMenuBtns = new UIButton[6];
    private UILabel[] GradeMenuCountLbs = new UILabel[6];
    private UILabel[] GradeMenuNameLbs = new UILabel[6];

    private UnityEngine.Object LI_MixGem;

    #region Ui Mapping
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        Grid = MakeGrid("Grid");
        ScrollView = MakeScrollView("ScrollView");

        MenuGrid = MakeGrid("MenuGrid");
        MenuScrollView = MakeScrollView("MenuScrollView");

        for (int i = 0; i < 6; ++i)
        {
            // Copy of the loop counter so that each click lambda captures its own value. Capturing
            // i directly would give every tab the value i has after the loop, 6.
            int index = i;

            Transform ui_menu_grid_child = MenuGrid.transform.GetChild(i);

            UIButton menu_btn = ui_menu_grid_child.GetComponent<UIButton>();
            UILabel count_lb = MFUtil.MakeLabel(menu_btn.gameObject, "Lb_Count");
            UILabel name_grade_lb = MFUtil.MakeLabel(menu_btn.gameObject, "Label");

            GradeMenuBtns[i] = menu_btn;
            GradeMenuCountLbs[i] = count_lb;
            GradeMenuNameLbs[i] = name_grade_lb;
            // UIGrid의 index는 Menu의 Enum 값과 매치되어야한다.

            EventDelegate.Add(menu_btn.onClick, () => 
            {
                SoundManager.PlayUIOpened();
                OnMenu((MFDefine.GEM_GRADE)index);
            });
        }

        MakeButton("Btn_Close", Close);

        LI_MixGem = Resources.Load("UI/ListItems/LI_MixGem");
    }



    protected override void OnOpen()
    {
        base.OnOpen();

        if (!IsInitialized)
            return;

        OnMenu(CurrentGemGrade);
        ScrollView.ResetPosition();

        SoundManager.PlayUIOpened();
    }

    protected override void OnClose()
    {
        base.OnClose();
        SoundManager.PlayUIClosed();
    }

    /// <summary>
    /// Disables and highlights the chosen tab in yellow so it cannot be clicked again, and enables
    /// the other tabs in white. It then stores the grade and defers the row rebuild to the next
    /// tick instead of doing it inline.
    /// </summary>
    void OnMenu(MFDefine.GEM_GRADE grade)
    {
        for (int i = 0; i < 6; ++i)
        {
            bool is_enable = grade != (MFDefine.GEM_GRADE)i;
            GradeMenuBtns[i].isEnabled = is_enable;
            GradeMenuCountLbs[i].color = !is_enable ? Color.yellow : Color.white;
            GradeMenuNameLbs[i].color = !is_enable ? Color.yellow : Color.white;
        }

        CurrentGemGrade = grade;
        RefreshUINextTick();
    }

    void OnDetailInfo(MFJewelRow row)
    {
        OpenUI(MFDefine.UI_CONTENT_TYPE.GEM_DETAIL, row);
    }
    #endregion

    public override void RefreshUI()
    {
        base.RefreshUI();

        if (!IsInitialized)
            return;

        int used_cnt = MFUtil.SetActiveChildAll(Grid.gameObject, false);

        for (int i = 0; i < 6; ++i)
        {
            GradeMenuNameLbs[i].text = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)i);
            // Counts gems that have an empty UnitOrgID, an equippable description and grade i.
            // Count runs the lambda during this iteration, so it sees the current i.
            var free_gem_cnt = PlayerManager.PlayerAsset.PlayerGems.Count(e => 
            {
                return e.UnitOrgID == string.Empty && e.Description._isenableequip && e.Description._grade == i;
            });
            GradeMenuCountLbs[i].text = free_gem_cnt.ToString("N0");
        }

        // Recipes share their id with the result gem. A recipe is listed when that gem's grade
        // equals the selected tab.
        List<MFMixJewelRow> mix_list = MFMixJewel.Instance.Rows.Where(e => MFJewel.Instance.GetRow(e._id)._grade == (int)CurrentGemGrade).ToList();

        for (int i = 0; i < mix_list.Count; ++i)
        {
			MFMixJewelRow row = mix_list[i];

			// Each row reads exactly two material ids; recipes with any other count are logged and
			// skipped.
			if(row._mtrls.Count != 2)
			{
				Debug.LogError("Gem mtrl count is not 2 : " + row._id);
				continue;
			}

            GameObject item = null;
            // The row slot follows the recipe index i. A skipped recipe therefore leaves child i
            // inactive, and the next recipe uses the next slot.
            if (i < used_cnt)
            {
                item = Grid.GetChild(i).gameObject;
                item.SetActive(true);
            }
            else
                item = NGUITools.AddChild(Grid.gameObject, LI_MixGem as GameObject);

            MFJewelRow mtrl_row_1 = MFJewel.Instance.GetRow(row._mtrls[0]);
            MFJewelRow mtrl_row_2 = MFJewel.Instance.GetRow(row._mtrls[1]);
            MFJewelRow result_row = MFJewel.Instance.GetRow(row._id);

            MFUtil.MakeSprite(item, "Icon_Mtrl_1").spriteName = mtrl_row_1._spritename;
            MFUtil.MakeSprite(item, "Icon_Mtrl_2").spriteName = mtrl_row_2._spritename;
            MFUtil.MakeSprite(item, "Icon_Mtrl_3").spriteName = result_row._spritename;

            var ply_gem_mtrl_1_cnt = PlayerManager.PlayerAsset.GetGemCount(mtrl_row_1);
            var ply_gem_mtrl_2_cnt = PlayerManager.PlayerAsset.GetGemCount(mtrl_row_2);

            int usable_mtrl1_cnt = ply_gem_mtrl_1_cnt;
            int usable_mtrl2_cnt = ply_gem_mtrl_2_cnt;

            int result_gem_cnt = PlayerManager.PlayerAsset.GetGemCount(result_row);

            // These labels show raw owned counts, set before the adjustments below.
            MFUtil.MakeLabel(item, "Lb_Current_1").text = usable_mtrl1_cnt.ToString("N0");
            MFUtil.MakeLabel(item, "Lb_Current_2").text = usable_mtrl2_cnt.ToString("N0");
            MFUtil.MakeLabel(item, "Lb_Current_3").text = result_gem_cnt.ToString("N0");

            // When both materials are the same gem, the first slot's requirement is subtracted
            // from the second slot's count. Owning 3 with both requirements at 2 gives slot 1
            // "2/2" and slot 2 3-2=1, shown as "1/2", so no mix. Owning 5 gives "2/2" and "2/2".
            if (mtrl_row_1._id == mtrl_row_2._id)
            {
                usable_mtrl2_cnt -= row._countmtrl1;

                if (usable_mtrl2_cnt < 0)
                    usable_mtrl2_cnt = 0;
            }

            // Counts are capped at the requirement, so labels read at most "need/need". The >=
            // checks below still pass, because a capped value equals the requirement.
            if (ply_gem_mtrl_1_cnt > row._countmtrl1)
                ply_gem_mtrl_1_cnt = row._countmtrl1;

            if (usable_mtrl2_cnt > row._countmtrl2)
                usable_mtrl2_cnt = row._countmtrl2;

            UILabel lb_cnt_1 = MFUtil.MakeLabel(item, "Lb_Cnt_1");
            UILabel lb_cnt_2 = MFUtil.MakeLabel(item, "Lb_Cnt_2");
            UILabel lb_cnt_3 = MFUtil.MakeLabel(item, "Lb_Cnt_3");

            lb_cnt_1.text = ply_gem_mtrl_1_cnt + "/" + row._countmtrl1.ToString("N0");
            lb_cnt_2.text = usable_mtrl2_cnt + "/" + row._countmtrl2.ToString("N0");
            lb_cnt_3.text = result_gem_cnt.ToString("N0");

            bool is_enough_gem_1 = ply_gem_mtrl_1_cnt >= row._countmtrl1;
            bool is_enough_gem_2 = usable_mtrl2_cnt >= row._countmtrl2;

            lb_cnt_1.color = is_enough_gem_1 ? Color.yellow : Color.gray;
            lb_cnt_2.color = is_enough_gem_2 ? Color.yellow : Color.gray;
            lb_cnt_3.color = result_gem_cnt <= 0 ? Color.gray : Color.yellow;

            // Checks whether the player can pay the recipe's amount in its price type.
            bool is_enough_price = PlayerManager.IsEnoughPrice((MFDefine.PRICE_TYPE)row._mixpricetype, row._mixpriceamount);
            bool is_enable_mix = is_enough_price && is_enough_gem_1 && is_enough_gem_2;

            UIButton mix_btn = MFUtil.MakeButton(item, "Btn_Mix");

            UILabel lb_mtrl_1 = MFUtil.MakeLabel(item, "Lb_Mtrl_1");
            UILabel lb_mtrl_2 = MFUtil.MakeLabel(item, "Lb_Mtrl_2");
            UILabel lb_mtrl_3 = MFUtil.MakeLabel(item, "Lb_Mtrl_3");

            string mtrl1 = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)mtrl_row_1._grade) + MFUtil.Translation(mtrl_row_1._name);
            string mtrl2 = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)mtrl_row_2._grade) + MFUtil.Translation(mtrl_row_2._name);
            string result = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)result_row._grade) + MFUtil.Translation(result_row._name);

            lb_mtrl_1.text = mtrl1;
            lb_mtrl_2.text = mtrl2;
            lb_mtrl_3.text = result;

            UIButton mtrl_btn_1 = MFUtil.MakeButton(item, "Btn_Mtrl_1");
            UIButton mtrl_btn_2 = MFUtil.MakeButton(item, "Btn_Mtrl_2");
            UIButton mtrl_btn_3 = MFUtil.MakeButton(item, "Btn_Mtrl_3");

            mtrl_btn_1.onClick.Clear();
            mtrl_btn_2.onClick.Clear();
            mtrl_btn_3.onClick.Clear();

			EventDelegate.Add(mtrl_btn_1.onClick, () => { OnDetailInfo(mtrl_row_1); }); // delegate 할당 되도록.
			EventDelegate.Add(mtrl_btn_2.onClick, () => { OnDetailInfo(mtrl_row_2); }); // delegate 할당 되도록.
			EventDelegate.Add(mtrl_btn_3.onClick, () => { OnDetailInfo(result_row); }); // delegate 할당 되도록.

            lb_mtrl_1.color = is_enough_gem_1 ? Color.yellow : Color.gray;
            lb_mtrl_2.color = is_enough_gem_2 ? Color.yellow : Color.gray;
            lb_mtrl_3.color = is_enable_mix ? Color.yellow : Color.gray;

            MFUtil.SetPriceIcon((MFDefine.PRICE_TYPE)row._mixpricetype, MFUtil.MakeSprite(item, "Icon_Coin"));
            MFUtil.MakeLabel(item, "Lb_Price").text = row._mixpriceamount.ToString("N0");
            UILabel mix_lb = MFUtil.MakeLabel(item, "Lb_Mix");

            // LOW_GOLD is shown only when both gems suffice but the price does not. In every other
            // case, including missing gems, the label reads MIX.
            if(!is_enough_price && is_enough_gem_1 && is_enough_gem_2)
            {
                mix_lb.text = MFUtil.Translation("LOW_GOLD");
            }
            else
            {
                mix_lb.text = MFUtil.Translation("MIX");
            }

            mix_lb.color = is_enable_mix ? Color.white : Color.gray;


            // Reused rows keep old handlers, so the list is cleared before adding. A row that
            // cannot mix gets no handler at all.
            mix_btn.onClick.Clear();
            mix_btn.isEnabled = is_enable_mix;
          
            if (is_enable_mix)
                EventDelegate.Add(mix_btn.onClick, () =>
                {
                    // Disabled first so that a second click cannot mix again before the next-tick
                    // refresh recomputes the row.
                    mix_btn.isEnabled = false;

                    // Spends the price before touching gems, then removes both material counts and
                    // adds one result gem. With identical materials, the two RemoveGem calls
                    // together take countmtrl1 + countmtrl2 of that gem.
                    PlayerManager.UseByPriceType((MFDefine.PRICE_TYPE)row._mixpricetype, row._mixpriceamount);

                    PlayerManager.PlayerAsset.RemoveGem(mtrl_row_1._id, row._countmtrl1);
                    PlayerManager.PlayerAsset.RemoveGem(mtrl_row_2._id, row._countmtrl2);
                    PlayerManager.PlayerAsset.AddGem(result_row);

                    SoundManager.PlayMixFinishSnd();
                    PlayerManager.instance.SaveClient(false);

                    MissionManager.instance.OnMixGem();
                    RefreshUINextTick();

                }); // delegate 할당 되도록
        }

        // Lays the grid out immediately rather than on the grid's next update.
        Grid.Reposition();
    }
}

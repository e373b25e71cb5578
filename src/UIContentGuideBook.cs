/*
 * Builds a collection book of units sorted into seven grade grids, from SSS down to D. Each
 * opening runs RefreshUI, which refills every grid through RefreshGradeList. That method hides the
 * grid's earlier items, reads the units of that grade from the unit table, and reuses or creates
 * one item per unit. Collected units show in colour and open their detail form when clicked.
 * Uncollected ones show in black with no click action. Every item also shows the icon of the
 * player's gem tied to that unit, if there is one.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class UIContentGuideBook : UiForm
{

    #region Content Members
    private UIButton BtnClose;

    Object ListItemPrefab = null;

    UILabel Lb_Description;

    // 이미지 출력용 아틀라스
    private UIAtlas AtlasNormal;
    private UIAtlas AtlasMutant;

    // Grids
    private UIGrid GridSSS;
    private UIGrid GridSS;
    private UIGrid GridS;
    private UIGrid GridA;
    private UIGrid GridB;
    private UIGrid GridC;
    private UIGrid GridD;
    #endregion

    #region Init
    // Init mappings
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        // 버튼 맵핑, 직접 함수 연동.
        BtnClose = MakeButton("BtnClose", Close);

        GridSSS = MakeGrid("GridSSS");
        GridSS = MakeGrid("GridSS");
        GridS = MakeGrid("GridS");
        GridA = MakeGrid("GridA");
        GridB = MakeGrid("GridB");
        GridC = MakeGrid("GridC");
        GridD = MakeGrid("GridD");

        Lb_Description = MakeLabel("sLb_Desc");

        // This is the list item template that RefreshGradeList clones whenever a grid has fewer
        // children than matching units.
        ListItemPrefab = Resources.Load("UI/ListItems/LI_GuideBook");

        AtlasNormal = (Resources.Load("Atlases/Atlas_Unit_1") as GameObject).GetComponent<UIAtlas>();
        AtlasMutant = (Resources.Load("Atlases/Atlas_Unit_Mutant") as GameObject).GetComponent<UIAtlas>();
    }
    #endregion

    #region Open callbacks
    protected override void OnOpen()
    {
        base.OnOpen();

        if (IsInitialized == false)
            return;

        RefreshUI();
    }

    public override void RefreshUI()
    {
        if (IsInitialized == false)
            return;

        base.RefreshUI();

        Lb_Description.text = MFUtil.Translation("GUIDE_BOOK_DESC");

        // 등급별 리스트 만들기 시전.
        RefreshGradeList(GridSSS, MFDefine.UNIT_GRADE.SSS);
        RefreshGradeList(GridSS, MFDefine.UNIT_GRADE.SS);
        RefreshGradeList(GridS, MFDefine.UNIT_GRADE.S);
        RefreshGradeList(GridA, MFDefine.UNIT_GRADE.A);
        RefreshGradeList(GridB, MFDefine.UNIT_GRADE.B);
        RefreshGradeList(GridC, MFDefine.UNIT_GRADE.C);
        RefreshGradeList(GridD, MFDefine.UNIT_GRADE.D);
    }
    #endregion

    #region Grid UI Updates
    // 등급별 리스트 만들기
    private void RefreshGradeList(UIGrid Grid, MFDefine.UNIT_GRADE unit_grade)
    {
        int grade_num = (int)unit_grade;

        // 이전에 생성해둔 게임오브젝트 모두 비활성화. 
        int trans_count = MFUtil.SetActiveChildAll(Grid.gameObject, false);

        // 데이터베이스에서 유닛 리스트 받아오기 [승급체 제외] 
        List<GoogleFu.MFUnitRow> RowsList = GoogleFu.MFUnit.Instance.Rows.Where(e => e._ispc == false && e._team == 1 && e._ismutant == false && e._grade == grade_num ).OrderBy(e => e._race).ToList();


        // Only non-PC, team 1, non-mutant rows of this grade are used, ordered by race. The index
        // i is also the child index: with 5 existing children and 7 rows, children 0 to 4 are
        // shown again and 2 new items are added. With 3 rows, children 3 and 4 stay hidden.
        for (int i = 0; i < RowsList.Count; ++i)
        {
            var unit_data = RowsList[i];
            //유닛 데이터 row 가 없으면 연산 취소.
            if (unit_data == null)
                continue;

            // 수집되었는지 안되었는지 확인하고 실루엣 보여주기 위한 변수.
            bool is_collected = PlayerManager.PlayerAsset.CollectedUnitOrgIDs.Contains(unit_data._orgid);

            // 리스트에 올릴 게임오브젝트.
            GameObject curr_listitem_object = null;

            // 표출 최대 갯수보다 적으면 이전에 만들어둔 오브젝트 재활용.
            if (i < trans_count)
            {
                curr_listitem_object = Grid.GetChild(i).gameObject;
                curr_listitem_object.SetActive(true);
            }
                // 표출 최대 갯수보다 넘어가면 새로 생성.
            else
            {
                curr_listitem_object = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);
            }

            // 유닛 구성물 매핑.
            var Icon_Unit = MFUtil.MakeSprite(curr_listitem_object, "Icon_Unit");
            var Icon_Gem = MFUtil.MakeSprite(curr_listitem_object, "Icon_Gem");
            var Lb_Grade = MFUtil.MakeLabel(curr_listitem_object, "Lb_Grade");

            // 유닛 아이콘 셋팅.
            Icon_Unit.spriteName = unit_data._spritename;

            // 등급 레이블 셋팅.
            Lb_Grade.text = ((MFDefine.UNIT_GRADE)unit_data._grade).ToString();

            Lb_Grade.color = MFUtil.GetGradeColor((MFDefine.UNIT_GRADE)unit_data._grade);

            // 버튼 이벤트 연결
            var Btn_Confirm = MFUtil.MakeButton(curr_listitem_object, "Btn_Confirm");
            // A reused item still holds the handler from its earlier fill. Clearing it first stops
            // the button from opening another unit, or from firing for a unit that is now
            // uncollected.
            Btn_Confirm.onClick.Clear();

            // 셀렉트 박스 색상 셋팅.
            Icon_Unit.color = (is_collected == true) ? Color.white : Color.black;

            // 수집한 상태라면 버튼 이벤트 연결
            if ( is_collected == true)
            {
                // unit_data is declared inside the loop, so each lambda captures its own row
                // rather than the last one.
                EventDelegate.Add(Btn_Confirm.onClick, () => { OnConfirmUnit(unit_data); });
            }

            // Find returns the first gem whose UnitOrgID matches, or null; a null result falls
            // back to the sprite named empty.
            var CorrespondingGem = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == unit_data._orgid);

            if (CorrespondingGem != null)
            {
                Icon_Gem.spriteName = CorrespondingGem.Description._spritename;
            }
            else
            {
                Icon_Gem.spriteName = "empty";
            }
        }

        // Items were just added or toggled, so the grid is asked to lay out its visible children
        // again.
        Grid.repositionNow = true;
    }

    // 유닛 리스트 아이템 선택 버튼 이벤트.
    private void OnConfirmUnit(GoogleFu.MFUnitRow row)
    {
        // The clicked table row becomes the received data of the unit detail form.
        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL, row);
    }
    #endregion
}

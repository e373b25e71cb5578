/*
 * Binds a scroll view and a grid by name for a hero-unit info form; on initialization it maps only
 * these two objects.
 */
using UnityEngine;

public class UIContentHeroInfo : UiForm
{
    #region Content Members

    // 대상 유닛.
    private UnitBase TargetUnit = null;

    // Grid, ScrollView
    UIScrollView ScrollView;
    private UIGrid Grid;
    private Object ListItemPrefab = null;

    #endregion
    #region Init
    // Init mappings
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        ScrollView = MakeScrollView("ScrollView");
        Grid = MakeGrid("Grid");
    }
    #endregion
}

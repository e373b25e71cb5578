/*
 * Shows a fixed, translated notice title and body each time it opens; its close button closes it
 * on the next tick rather than immediately.
 */
using UnityEngine;
using GoogleFu;

public class UIContentNotice : UiForm
{
    private UILabel LbNoticeTitle;
    private UILabel LbNotice;
    #region UI Mapping

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        MakeButton("BtnClose", CloseUINextTick);

        LbNoticeTitle = MakeLabel("sLbNotice");
        LbNotice = MakeLabel("LbNotice");
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if (!IsInitialized)
            return;

        RefreshUI();
    }
    #endregion


    public override void RefreshUI()
    {
        base.RefreshUI();

        if (!IsInitialized)
            return;

        LbNoticeTitle.text = MFUtil.Translation("NOTICE");
        LbNotice.text = MFUtil.Translation("NOTICE_DESC_32");
    }
}

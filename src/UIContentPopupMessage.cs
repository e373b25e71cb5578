/*
 * Shows a yes/no popup whose message text comes from ReceivedData read as a string. A caller
 * passes two callbacks through SetRecv, and pressing either button runs the matching callback if
 * one is set, then closes the form. Closing clears both callbacks, so they must be set again
 * before each showing.
 */
using UnityEngine;

public class UIContentPopupMessage : UiForm {

    UILabel LbMessage;

    UIButton BtnOnYes;
    UIButton BtnOnNo;

    UILabel LbYes;
    UILabel LbNo;

    UIManager.CallbackMessageFunc RecvOnYes;
    UIManager.CallbackMessageFunc RecvOnNo;

    public UIContentPopupMessage() {
        
    }

    
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type) {
        base.InitMapping(content_type);

        LbMessage = MakeLabel("Lb_Message");
        MakeButton("Btn_Yes", OnYes);
        MakeButton("Btn_No", OnNo);
        LbYes = MakeLabel("Lb_Yes");
        LbNo = MakeLabel("Lb_No");
    }

    protected override void OnOpen() {
        base.OnOpen();

        if (!IsInitialized)
            return;

        // Cleared before RefreshUI so that a null ReceivedData leaves the label blank instead of
        // showing the previous message.
        LbMessage.text = string.Empty;
        RefreshUI();
    }

    protected override void OnClose() {
        base.OnClose();        
        ClearRecv();
    }

    protected override void OnCloseTweenEnded() {
        base.OnCloseTweenEnded();

        LbMessage.text = string.Empty;
    }

    void OnYes() {
        if (RecvOnYes != null) {
            RecvOnYes();
        }
        Close();
    }

    void OnNo() {
        if (RecvOnNo != null) {
            RecvOnNo();
        }
        Close();
    }

    void ClearRecv() {
        RecvOnYes = null;
        RecvOnNo = null;        
    }

    public void SetRecv(UIManager.CallbackMessageFunc recv_on_yes, UIManager.CallbackMessageFunc recv_on_no) {
        RecvOnYes = recv_on_yes;
        RecvOnNo = recv_on_no;        
    }

    public override void RefreshUI() {
        if (!IsInitialized)
            return;

        base.RefreshUI();
        if (ReceivedData != null) {
            // A value that isn't a string becomes null through the as cast.
            LbMessage.text = ReceivedData as string;
        }

        LbYes.text = MFUtil.Translation("YES");
        LbNo.text = MFUtil.Translation("NO");
    }
}

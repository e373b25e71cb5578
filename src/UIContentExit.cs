/*
 * A quit confirmation dialog. Yes saves the client and quits half a second later, No closes the
 * dialog, and RefreshUI fills in the translated texts.
 */
using UnityEngine;

public class UIContentExit : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private UILabel LbQuestion;
    private UILabel LbQuestionDesc;
    private UILabel LbYes;
    private UILabel LbNo;
    // ### REF. FROM INSPECTOR ###

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        LbQuestion = MakeLabel("Lb_Question");
        LbQuestionDesc = MakeLabel("Lb_QuestionDesc");

        MakeButton("Btn_Yes", OnQuit);
        MakeButton("Btn_No", Close);

        LbYes = MakeLabel("Lb_Yes");
        LbNo = MakeLabel("Lb_No");
    }

    protected override void OnOpen()
    {
        if(!IsInitialized)
        {
            return;
        }

        base.OnOpen();

        RefreshUI();
    }

    private void OnQuit()
    {
        PlayerManager.instance.SaveClient(true);

        // Invoke finds DelayQuit by its name as a string, so renaming that method stops the quit.
        // The 0.5 s delay lets frames run after the save before Quit.
        Invoke("DelayQuit", 0.5f);
    }

    private void DelayQuit()
    {
        Application.Quit();
    }

    public override void RefreshUI()
    {
        if(IsInitialized == false)
        {
            return;
        }

        base.RefreshUI();

        LbQuestion.text = MFUtil.Translation("QUIT_QUESTION");
        LbQuestionDesc.text = MFUtil.Translation("QUIT_DESC");
        LbYes.text = MFUtil.Translation("YES");
        LbNo.text = MFUtil.Translation("NO");
    }
}

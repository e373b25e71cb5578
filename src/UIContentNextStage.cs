/*
 * Asks whether to go to the next stage and counts down from ten seconds. When the count reaches
 * zero, or the next-stage button is pressed, it starts the next stage load and closes. The stay
 * button is disabled at setup, so from here only the next-stage path can be reached.
 */
using UnityEngine;
using GoogleFu;

public class UIContentNextStage : UiForm
{
    private UILabel Lb_Question;
    private UILabel Lb_GotoNextStage;
    private UILabel Lb_StayCurrStage;

    private UILabel Lb_AutoMove;
    /// <summary>
    /// Seconds left before the automatic move; reset to the maximum on open, on close and on
    /// timeout.
    /// </summary>
    private float RemainTime = MAX_REMAIN_TIME;

    const float MAX_REMAIN_TIME = 10.0f;

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        Lb_Question = MakeLabel("Lb_Question");
        Lb_GotoNextStage = MakeLabel("Lb_GoToNextStage");
        Lb_StayCurrStage = MakeLabel("Lb_StayCurrentStage");
        Lb_AutoMove = MakeLabel("Lb_Automove");

        MakeButton("Btn_NextStage", OnConfirmNextStage);
        MakeButton("Btn_CurrStage", OnConfirmCurrentStage).isEnabled = false;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        RemainTime = MAX_REMAIN_TIME;

        RefreshUI();
    }

    protected override void OnClose()
    {
        RemainTime = MAX_REMAIN_TIME;
    }

    void OnConfirmNextStage()
    {
        StageManager.instance.LoadUIOpen();

        Close();
    }

    void OnConfirmCurrentStage()
    {
        StageManager.instance.ReplayStage();

        Close();
    }

    void Update()
    {
        // Uses the smoothed frame time. The label rounds with N0, so 9.6 seconds left shows "10"
        // and 0.4 shows "0".
        RemainTime -= Time.smoothDeltaTime;

        if (RemainTime <= 0.0f)
        {
            // Reset before moving, so a later frame starts a fresh ten-second count instead of
            // firing again at once.
            RemainTime = MAX_REMAIN_TIME;
            OnConfirmNextStage();
        }

        Lb_AutoMove.text = MFUtil.Translation("AUTO_MOVE_NEXTSTAGE", RemainTime.ToString("N0"));
    }

    public override void RefreshUI()
    {
        if (!IsInitialized)
            return;

        base.RefreshUI();

		Lb_Question.text =MFUtil.Translation("MOVE_TO_NEXT_STAGE_QUESTION");
		Lb_GotoNextStage.text = MFUtil.Translation("MOVE_TO_NEXT_STAGE");
		Lb_StayCurrStage.text = MFUtil.Translation("STAY_CURRENT_STAGE");
        Lb_AutoMove.text = MFUtil.Translation("AUTO_MOVE_NEXTSTAGE", RemainTime.ToString("N0"));
    }
}

/*
 * Asks whether to revive a dead unit for jewels. OnOpen takes the unit from ReceivedData, and
 * RefreshUI fills in its name, the price and a stage guide line. OnYes spends the jewels and
 * revives the unit, then closes the form. The price everywhere is GradeLevel + 1, so a grade 2
 * unit costs 3 jewels.
 */
using UnityEngine;


public class UIContentRevive : UiForm {

    UILabel LbQuestion;
    UILabel LbUnitName;
    UILabel LbGuide;
    UILabel LbPrice;
    UIButton BtnYes;
    UIButton BtnNo;
    UILabel LbYes;
    UILabel LbNo;
    UnitBase TargetUnit;

    public UIContentRevive() {
        
    }


    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type) {
        base.InitMapping(content_type);

        LbPrice = MakeLabel("Lb_Price");
        LbQuestion = MakeLabel("Lb_Question");
        LbUnitName = MakeLabel("Lb_UnitName");        
        LbGuide = MakeLabel("Lb_Guide");
        BtnYes = MakeButton("Btn_Yes", OnYes);
        BtnNo = MakeButton("Btn_No", OnNo);
        LbYes = MakeLabel("Lb_Yes");
        LbNo = MakeLabel("Lb_No");
    }

    protected override void OnOpen() {
        base.OnOpen();

        if (!IsInitialized)
            return;

        // Any other payload is logged, and the form opens without being refreshed.
        if (!(ReceivedData is UnitBase)) {
            Debug.LogError("ReceivedData is not unitbase type.");
            return;
        }

        TargetUnit = ReceivedData as UnitBase;
        RefreshUI();
    }
    


    void OnYes() {
        // A unit that is already alive is left as it is, and nothing is charged.
        if (!TargetUnit.IsDead) {
            Close();
            return;
        }

        // UseJewel runs only after IsEnoughJewel passes, and the sound and Revive follow only if
        // both succeed.
        if (PlayerManager.IsEnoughJewel(TargetUnit.GradeLevel + 1)
            && PlayerManager.UseJewel(TargetUnit.GradeLevel+ 1)) {
            SoundManager.PlayMixFinishSnd();
            TargetUnit.Revive();            
        }

        Close();
    }

    void OnNo() {
        Close();
    }


    public override void RefreshUI() {
        if (!IsInitialized)
            return;

        if (TargetUnit == null)
            return;

        base.RefreshUI();

        LbUnitName.text = MFUtil.Translation(TargetUnit.UnitName);
        LbQuestion.text = MFUtil.Translation("QUESTION_REVIVE", new string[] { (TargetUnit.GradeLevel + 1).ToString() });
        LbPrice.text = (TargetUnit.GradeLevel + 1).ToString();

        if (StageManager.CurrentStageInfo != null) {
            LbGuide.text = MFUtil.Translation("GUIDE_REVIVE", new string[] {
                (StageManager.CurrentStageInfo.StageNumber+1).ToString(),
                "1"
            });

            // The guide is shown only while StageNumber is below TotalStageCount.
            LbGuide.gameObject.SetActive(StageManager.CurrentStageInfo.StageNumber < StageManager.instance.TotalStageCount);
        }   
        else {
            LbGuide.gameObject.SetActive(false);
        }

        // With too few jewels the Yes button is disabled and its label is greyed out.
        bool enough_jewel = PlayerManager.IsEnoughJewel(TargetUnit.GradeLevel + 1);
        BtnYes.isEnabled = enough_jewel;
        LbYes.color = enough_jewel ? Color.white : Color.gray;
        LbYes.text = MFUtil.Translation("YES");
        LbNo.text = MFUtil.Translation("NO");
    }
}

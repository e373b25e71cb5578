/*
 * Lets the player pick a difficulty to start a battle. InitMapping wires three difficulty buttons
 * and their labels, and OnOpen fills in the stage ranges and the names. Every frame, Update
 * enables each button and greys out its labels by comparing the player's MaxGameLevel with the
 * difficulty's enum value. A confirmed choice saves the client, switches the game to
 * READY_FOR_BATTLE and closes the form.
 */
using UnityEngine;

public class UIContentDifficulty : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private UIButton BtnGameLevelLow;
    private UIButton BtnGameLevelMid;
    private UIButton BtnGameLevelHigh;
    private UIButton BtnGameLevelMoreHigh;
    private UIButton BtnGameLevelSuperHigh;

    private UILabel Lb_Easy;
    private UILabel Lb_Normal;
    private UILabel Lb_Hard;

    private UILabel Lb_Easy_Stage;
    private UILabel Lb_Normal_Stage;
    private UILabel Lb_Hard_Stage;
    // ### REF. FROM INSPECTOR ###

    public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping (content_type);

        BtnGameLevelLow = MakeButton("Btn_LevelLow", delegate() {
            OnConfirmDifficulty(MFDefine.DIFFICULTY.EASY);
        });

        BtnGameLevelMid = MakeButton("Btn_LevelMid", delegate() {
            OnConfirmDifficulty(MFDefine.DIFFICULTY.NORMAL);
        });

        BtnGameLevelHigh = MakeButton("Btn_LevelHigh", delegate() {
            OnConfirmDifficulty(MFDefine.DIFFICULTY.HARD);
        });

        Lb_Easy_Stage = MakeLabel("Lb_Easy_Stage");
        Lb_Normal_Stage = MakeLabel("Lb_Normal_Stage");
        Lb_Hard_Stage = MakeLabel("Lb_Hard_Stage");

        Lb_Easy = MakeLabel("Lb_Easy");
        Lb_Normal = MakeLabel("Lb_Normal");
        Lb_Hard = MakeLabel("Lb_Hard");
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if(!IsInitialized)
        {
            return;
        }

        // The stage ranges are fixed text: 1 to 50, 51 to 100 and 101 to 150.
        Lb_Easy_Stage.text = "1 ~ " + 50 + MFUtil.Translation("STAGE");
        Lb_Normal_Stage.text = "51 ~ " + 100 + MFUtil.Translation("STAGE");
        Lb_Hard_Stage.text = "101 ~ " + 150 + MFUtil.Translation("STAGE");

        Lb_Easy.text = MFUtil.Translation("EASY");
        Lb_Normal.text = MFUtil.Translation("NORMAL");
        Lb_Hard.text = MFUtil.Translation("HARD");
    }

    private void OnConfirmDifficulty(MFDefine.DIFFICULTY difficulty)
    {
        // These guards stop a save before player data exists or before the form is bound.
        if (PlayerManager.PlayerAsset == null)
        {
            return;
        }

        if(!IsInitialized)
        {
            return;
        }

        // The client is saved before the state change, and the form closes last.
        PlayerManager.instance.SaveClient(false);
        GameManager.instance.ChangeState(GameManager.GAME_STATE.READY_FOR_BATTLE);
        Close();
    }

    void Update()
    {
        if( PlayerManager.PlayerAsset == null )
        {
            return;
        }

        if(!IsInitialized)
        {
            return;
        }

        // For example, when MaxGameLevel equals NORMAL's value, easy and normal are enabled and
        // white, while hard is disabled and grey.
        int game_level = PlayerManager.PlayerAsset.MaxGameLevel;

        BtnGameLevelLow.isEnabled = game_level >= (float)MFDefine.DIFFICULTY.EASY;
        BtnGameLevelMid.isEnabled = game_level >= (float)MFDefine.DIFFICULTY.NORMAL;
        BtnGameLevelHigh.isEnabled = game_level >= (float)MFDefine.DIFFICULTY.HARD;

        var easy_color = game_level >= (int)MFDefine.DIFFICULTY.EASY ? Color.white : Color.gray;
        var normal_color = game_level >= (int)MFDefine.DIFFICULTY.NORMAL ? Color.white : Color.gray;
        var hard_color = game_level >= (int)MFDefine.DIFFICULTY.HARD ? Color.white : Color.gray;

        Lb_Easy.color = easy_color;
        Lb_Normal.color = normal_color;
        Lb_Hard.color = hard_color;
        Lb_Easy_Stage.color = easy_color;
        Lb_Normal_Stage.color = normal_color;
        Lb_Hard_Stage.color = hard_color;
    }
}

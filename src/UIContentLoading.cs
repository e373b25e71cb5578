/*
 * Runs the loading screen between game states. It shows a random translated tip. When its open
 * animation ends, it waits for GameManager, changes the background for the target state, runs
 * garbage collection, saves the client and closes itself after three seconds. When the close
 * animation ends, it closes the revive form, heals allies on a next-stage load and switches to the
 * target state. The target state arrives as received data.
 */
using UnityEngine;
using System.Collections;

public class UIContentLoading : UiForm
{
    #region Content Members
    UILabel LbTip;

    GameManager.GAME_STATE NextState = GameManager.GAME_STATE.START_GAME;
    #endregion

    #region Init
    // Init mappings
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        // Received data is seeded with the START_GAME default, so the cast in OnOpenTweenEnded
        // works when nothing else is stored there.
        ReceivedData = NextState;

        LbTip = MakeLabel("Lb_Tip");
        // Random.Range with ints excludes the upper bound, so any index from 0 to Count - 1 can be
        // picked.
        LbTip.text = MFUtil.Translation(MFDefine.GlobalData._tip[Random.Range(0, MFDefine.GlobalData._tip.Count)]);
    }
    #endregion

    #region Open callbacks
    protected override void OnOpen()
    {
        base.OnOpen();

        if (IsInitialized == false)
            return;

        if(LbTip != null)
        {
            LbTip.text = MFUtil.Translation(MFDefine.GlobalData._tip[Random.Range(0, MFDefine.GlobalData._tip.Count)]);
        }
    }

    protected override void OnOpenTweenEnded()
    {
        base.OnOpenTweenEnded();

        NextState = (GameManager.GAME_STATE)ReceivedData;
        WaitAndSetting();
    }

    private void WaitAndSetting()
    {
        // Stopping by name first means a repeated tween end restarts the wait instead of running
        // two coroutines.
        StopCoroutine("CWaitAndSetting");
        StartCoroutine("CWaitAndSetting");
    }

    private IEnumerator CWaitAndSetting()
    {
        // Polls every 0.1 seconds until the GameManager instance exists.
        while(GameManager.instance == null)
        {
            yield return new WaitForSeconds(0.1f);
        }
        
        var player_asset = PlayerManager.GetPlayerAsset();
        if(NextState == GameManager.GAME_STATE.LOAD_NEXT_STAGE)
        {
            if(PlayerManager.PlayerAsset.m_IsHellMode == true)
            {
                PlayerManager.PlayerAsset.m_IsHellMode = false;
            }
            
            BackgroundManager.instance.ChangeBackground(StageManager.CurrentStageInfo.StageNumber);

        }
        else if(NextState == GameManager.GAME_STATE.START_GAME)
        {
            if(PlayerManager.PlayerAsset.m_IsHellMode == true)
            {
                BackgroundManager.instance.ChangeHellBackground();    
            }
            else
            {
                // The background index is one below the main stage, so main stage 3 uses
                // background 2.
                BackgroundManager.instance.ChangeBackground(player_asset.m_MainStage - 1);    
            }
        }
        System.GC.Collect();
        
		// 게임시작이나 로딩시점에서 auto save 로직에 들어가지 않도록 함
		PlayerManager.instance.SaveClient(false);
        
        yield return new WaitForSeconds(3f);

        Close();
    }

    protected override void OnCloseTweenEnded()
    {
        base.OnCloseTweenEnded();


        UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.REVIVE);

        // 다음 스테이지 로딩 시 아군 hp 회복.
		if(NextState == GameManager.GAME_STATE.LOAD_NEXT_STAGE && UnitManager.instance != null)
        {
            UnitManager.instance.FullHPToAllFriends();
        }    

        // Change state.
        if(NextState != GameManager.instance.GameState && NextState != GameManager.GAME_STATE.INVALID)
        {
            GameManager.instance.ChangeState(NextState);            
        }        
    }
    #endregion
}

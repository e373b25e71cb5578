/*
 * Runs the stage loop: it reacts to GameManager state changes and UnitManager spawn and death
 * events, builds a StageInfo for each substage from the stage table, and counts down the stage
 * time each frame while in BATTLE. On substages below 30, winning goes from SUCCESS_STAGE (enemy
 * at zero HP) through the enemy's removal to LOAD_NEXT_STAGE, which advances the saved substage
 * and calls OpenStage. Losing every living non-main friend, or running out of time, leads to
 * FAIL_STAGE, and RETRY restarts at least three stages back in hell mode. CurrentStageInfo,
 * RemainTime and TimeScale are shared by the timer, the reward drops and the UI refreshes. Rewards
 * are spawned as coin, soul stone, gem and skill items around the enemy battle point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class StageManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; other code reaches the scene's StageManager through it.
    /// </summary>
    public static StageManager instance = null;

    private const string COIN_PREFAB_PATH = "Items/ItemCoin";
    /// <summary>
    /// When false, UpdateTime stops lowering RemainTime but still refreshes the time display and
    /// the time-out check.
    /// </summary>
    public bool IsUpdateTime = true;
    /// <summary>
    /// Seconds left in the current substage. OpenStage and ResetTime set it to
    /// CurrentStageInfo.Time, UpdateTime lowers it, and SetBackTime moves it within 0 to Time.
    /// </summary>
    private float RemainTime;
    /// <summary>
    /// Multiplier on the countdown speed: 0 freezes the timer, and 2 makes it run twice as fast.
    /// </summary>
    private float TimeScale = 1f;
    /// <summary>
    /// -1 marks the value as not yet computed.
    /// </summary>
    private int m_TotalStageCount = -1;

    /// <summary>
    /// Main enemy HP for the HP bar, or 0 when there is no main enemy.
    /// </summary>
    private double RemainHP
    {
        get
        {
            if (UnitManager.MainEnemy == null)
            {
                return 0;
            }
            return UnitManager.MainEnemy.HP;
        }
    }
    /// <summary>
    /// Highest stage number in the stage table. It is computed on first read and then cached;
    /// IsLastStage uses it.
    /// </summary>
    public int TotalStageCount
    {
        get
        {
            if (m_TotalStageCount == -1)
            {
                m_TotalStageCount = GoogleFu.Stage.Instance.Rows.Max(e => e._stagenum);
            }

            return m_TotalStageCount;
        }
    }
    /// <summary>
    /// Null until UIManager reports ready. After that the main panel is looked up once and kept in
    /// m_MainUI.
    /// </summary>
    private UIContentMain MainUI
    {
        get
        {
            if (UIManager.instance.IsReady == false)
            {
                return null;
            }

            if (m_MainUI == null)
            {
                m_MainUI = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
            }
            return m_MainUI;
        }
    }

    private UIContentMain m_MainUI;
    
    /// <summary>
    /// Numbers for one substage, read from its stage table row. Normal substages are blended toward
    /// the next stage's row.
    /// </summary>
    public class StageInfo
    {
        public int StageNumber = 1;
        public int SubStageNumber = 1;
        public string StageName;
        public bool IsBoss;
        public int RewardScore;

        public int RewardCoin;
        public float Time;
        public double HP;
        public double LimitedDps;
        public double Dps;
        public GoogleFu.StageRow Row;
        GoogleFu.StageRow NextRow;

        public StageInfo(int stage_number, int sub_stage_number)
        {
            Row = GoogleFu.Stage.Instance.Rows.Find(e => e._stagenum == stage_number);
            // A stage number missing from the table falls back to stage 1, and StageNumber then
            // reports 1 as well.
            if (Row == null)
            {
                stage_number = 1;
                Row = GoogleFu.Stage.Instance.Rows.Find(e => e._stagenum == stage_number);
            }

            StageName = Row._id;
            StageNumber = stage_number;
            SubStageNumber = sub_stage_number;
            // Base score is ten per stage, e.g. stage 7 gives 70, and its boss doubles that to
            // 140.
            RewardScore = stage_number * 10;
            // Substage 30 is always the boss.
            IsBoss = (SubStageNumber == 30);


            // A debug time of -1 keeps the table times; any other value replaces both the normal
            // and the boss time limit.
            float debug_time = (UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain).GetDebugTime();
            float row_time = debug_time == -1 ? Row._time : debug_time;

            Time = (IsBoss) ? Row._bosstime : row_time;

            UnitManager.instance.GetTotalDps();

            // Boss HP is the row's boss DPS over three normal time limits: 100 DPS with a _time of
            // 20 gives 6000 HP. Dps spreads the row's _friendshp over the boss time.
            if (IsBoss)
            {
                Time = debug_time == -1 ? Row._bosstime : debug_time;
                double eachbossdps = Row._totalbossdps;
                HP = eachbossdps * Row._time * 3;
                LimitedDps = eachbossdps;
                Dps = Row._friendshp / Time;
                RewardCoin = Row._bossrewardcoin;
                RewardScore *= 2;
            }
            else
            {
                Time = row_time;
                // Normal HP is what the row's total DPS deals over the time limit, e.g. 50 DPS
                // over 30 s gives 1500.
                HP = Row._totaldps * Time;

                LimitedDps = Row._totaldps;
                Dps = Row._friendshp / Time;

                RewardCoin = Row._rewardcoin;

                NextRow = GoogleFu.Stage.Instance.Rows.Find(e => e._stagenum == stage_number + 1);

                // On the last row there is no next row to blend toward, so only the multipliers
                // are applied, and this path returns before the HP cap below.
                if (NextRow == null)
                {
                    HP *= Row._multhp;
                    Dps *= Row._multdps;
                    return;
                }
            

                float next_row_time = debug_time == -1 ? NextRow._time : debug_time;

                double next_hp = (NextRow._totaldps+NextRow._additionaldps) * next_row_time;
                // The blend weight is 0 at substage 1 and 29/30 at substage 30. Substage 16 gives
                // 0.5, halfway between this row's values and the next row's (DPS plus additional
                // DPS) times its time.
                float per = (sub_stage_number - 1) / (float)30;

                HP = MFMathUtil.Lerp(HP, next_hp, per);

                double next_dps = NextRow._friendshp / next_row_time;
                Dps = MFMathUtil.Lerp(Dps, next_dps, per);


                // LimitedDps blends the same way, with each row's _additionaldps added.
                LimitedDps = MFMathUtil.Lerp(Row._totaldps+Row._additionaldps, NextRow._totaldps + NextRow._additionaldps, per);

            }

            HP *= Row._multhp;

            // HP is capped at 999999999999999 after the multiplier is applied.
            if (HP > 999999999999999)
            {
                HP = 999999999999999;
            }

            Dps *= Row._multdps;
        }
    }


    /// <summary>
    /// Info for the substage being played. It is null until the first OpenStage, which IsLastStage
    /// and SetBackTime check for.
    /// </summary>
    public static StageInfo CurrentStageInfo;
    /// <summary>
    /// Builds new info on every call; nothing is cached.
    /// </summary>
    public static StageInfo GetStageInfo( int stage_number, int sub_stage_number)
    {
        return new StageInfo( stage_number, sub_stage_number);
    }
    /// <summary>
    /// Set at the end of CallbackOnStartGame. Until then, unit deaths and enemy removals are
    /// ignored.
    /// </summary>
    public static bool IsGameStarted;
    
    
    private void Awake()
    {
        instance = this;
    }

	private void Start () 
    {
        // All game flow reaches this class through these three callbacks.
        GameManager.instance.AddEventOnChangedState(OnStateChanged);
        UnitManager.instance.AddEventOnUnitSpawned(OnUnitSpawned);

        UnitManager.instance.AddEventOnUnitDead(OnUnitDead);        
	}

    /// <summary>
    /// True only on substage 30 of the highest stage number in the table, and false before any
    /// stage has opened.
    /// </summary>
    public bool IsLastStage()
    {
        if (CurrentStageInfo == null)
        {
            return false;
        }
        
        if ( CurrentStageInfo.StageNumber == TotalStageCount &&  CurrentStageInfo.SubStageNumber == 30)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends each game state to its handler. States without a case here, such as SUCCESS_GAME, do
    /// nothing.
    /// </summary>
    private void OnStateChanged(GameManager.GAME_STATE state)
    {
        switch( state)
        {
            case GameManager.GAME_STATE.START_GAME: CallbackOnStartGame(); break;
            case GameManager.GAME_STATE.READY_FOR_BATTLE: CallbackOnReadyForGame(); break;
            case GameManager.GAME_STATE.SUCCESS_STAGE: CallbackOnSuccessedStage(); break;
            case GameManager.GAME_STATE.FAIL_STAGE: CallbackOnFailedStage(); break;
            case GameManager.GAME_STATE.LOAD_NEXT_STAGE: CallbackOnLoadNextStage(); break;
            case GameManager.GAME_STATE.RETRY: CallbackOnRetry(); break;
            case GameManager.GAME_STATE.GIVEUP: CallbackOnGiveup(); break;
            case GameManager.GAME_STATE.END_SUCCESS_GAME: CallbackOnEndSuccessGame(); break;
            case GameManager.GAME_STATE.BATTLE: CallbackOnBattle(); break;
        }
    }

    /// <summary>
    /// Restores the saved team when it has more than one unit, then moves to READY_FOR_BATTLE in
    /// both cases.
    /// </summary>
    private void CallbackOnStartGame()
    {
        PlayerManager.PlayerAssetInfo asset = PlayerManager.GetPlayerAsset();
        if(asset.BattleUnitInfos.Count > 1)
        {
             // The state changes before the spawns because OnUnitSpawned opens the saved stage
             // only while the state is READY_FOR_BATTLE.
             GameManager.instance.ChangeState(GameManager.GAME_STATE.READY_FOR_BATTLE);

             foreach( PlayerManager.UnitInfo unit_info in asset.BattleUnitInfos)
             {
                 UnitBase spawn_unit = UnitManager.instance.SpawnUnit(unit_info.UnitID, MFDefine.TEAM.FRIEND);

                 // Saved HP and position are copied onto each respawned unit.
                 spawn_unit.HP = unit_info.HP;

                 Vector3 position;
                 position = new Vector3();
                 position.x = unit_info.Position.x;
                 position.y = unit_info.Position.y;
                 position.z = unit_info.Position.z;

                 spawn_unit.transform.position = position;
             }

             SoundManager.PlayStartTalk();
        }
        else
        {
            GameManager.instance.ChangeState(GameManager.GAME_STATE.READY_FOR_BATTLE);
        }
   
        StageManager.IsGameStarted = true;
    }
    private void OnUnitSpawned(UnitBase spawn_unit)
    {
        // Each enemy gets two hooks: zero HP marks the stage won, and removal advances the game.
        if (spawn_unit != null && spawn_unit.Team == MFDefine.TEAM.ENEMY)
        {
            spawn_unit.AddEventOnZeroHP(OnMainEnemyHPZero);
            spawn_unit.AddEventOnRemoved(OnMainEnemyRemoved);
        }

        // The first non-main friend that appears while READY_FOR_BATTLE opens the saved stage and
        // substage and starts the battle.
        if ( GameManager.instance.GameState== GameManager.GAME_STATE.READY_FOR_BATTLE &&  spawn_unit.Team == MFDefine.TEAM.FRIEND && spawn_unit.IsMainUnit == false)
        {
            PlayerManager.PlayerAssetInfo asset = PlayerManager.GetPlayerAsset();
            OpenStage(asset.m_MainStage, asset.m_SubStage);
            GameManager.instance.ChangeState(GameManager.GAME_STATE.BATTLE);
        }

        // In battle mode, every friend spawn saves the client.
        if (GameManager.instance.IsBattleMode && spawn_unit.Team == MFDefine.TEAM.FRIEND)
        {
            PlayerManager.instance.SaveClient(true);
        }
    }
    private void OnUnitDead(UnitBase dead_unit)
    {
        if( StageManager.IsGameStarted == false)
        {
            return;
        }
        // The stage fails when no living non-main friend is left; the main unit alone does not
        // keep it going.
        if (UnitManager.instance.UnitList.Count(e => (e.Team == MFDefine.TEAM.FRIEND && e.IsMainUnit == false && e.IsDead == false)) == 0)
        {
            FailStage();
        }
    }
    
    private void CallbackOnReadyForGame()
    {
        UIContentMain.ResetVignetting();

        UnitManager.instance.SpawnMainHero();

        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.MAIN);
        UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.PLAYER_SKILL);
    }
    /// <summary>
    /// Normal mode on mobile pays the full coin reward, has a chance of a soul stone on bosses, and
    /// reports the stage level through GoogleManager on each first substage. Otherwise the coins
    /// are halved: a reward of 15 plus a bonus of 4 gives 19 / 2 = 9.
    /// </summary>
    private void CallbackOnSuccessedStage()
    {
        bool hell_mode = PlayerManager.PlayerAsset.m_IsHellMode;

        if (hell_mode == false && MFUtil.IsMobile())
        {
            SpreadCoinReward(CurrentStageInfo);
            SpreadSoulStoneReward(CurrentStageInfo);

            if (CurrentStageInfo.SubStageNumber == 1)
            {
                GoogleManager.instance.RequestSubmitStageLevel(CurrentStageInfo.StageNumber);
            }
        }
        else
        {
            int reward_coin = (int)Mathf.Ceil(CurrentStageInfo.RewardCoin + (int)GlobalStatManager.instance.AddCoinRewardValue) / 2;
            SpreadCoinReward(reward_coin);
        }

        if (CurrentStageInfo.IsBoss)
        {
            MissionManager.instance.OnBossClear();
        }
    }
    private void CallbackOnFailedStage()
    {
        UIManager.instance.CloseOpenedUI();
        UiForm failui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.FAIL);
        failui.Open();
    }
    /// <summary>
    /// Restarts in hell mode three stages back, never below stage 1: stage 5 retries at 2-1 and
    /// stage 2 at 1-1. Friends are healed first, and the score is read before OpenStage so the UI
    /// can move from the old value.
    /// </summary>
    private void CallbackOnRetry()
    {
        UnitManager.instance.FullHPToAllFriends();
        PlayerManager.PlayerAsset.m_IsHellMode = true;
        int retry_stage = CurrentStageInfo.StageNumber;
        retry_stage -= 3;
        if (retry_stage <= 0)
        {
            retry_stage = 1;
        }

        BackgroundManager.instance.ChangeHellBackground();

        int old_score = PlayerManager.GetScore();
        OpenStage(retry_stage, 1);
        MainUI.RefreshScore(old_score, PlayerManager.GetScore());
        GameManager.instance.ChangeState(GameManager.GAME_STATE.BATTLE);

        PlayerManager.instance.SaveClient(true);
    }
    /// <summary>
    /// Closes all UI, resets the background and starts over from START_GAME.
    /// </summary>
    private void CallbackOnGiveup()
    {
        UiForm.CloseAll();
        BackgroundManager.instance.InitBackground();
        GameManager.instance.ChangeState(GameManager.GAME_STATE.START_GAME);
    }
    private void CallbackOnEndSuccessGame()
    {
        UiForm.CloseAll();
        UiForm loadingui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.LOADING);
        loadingui.Open(GameManager.GAME_STATE.START_GAME);
    }
    /// <summary>
    /// Only on the first substage of a stage reached through LOAD_NEXT_STAGE, announces the player
    /// skill whose unlock stage equals the new stage number, if there is one.
    /// </summary>
    private void CallbackOnBattle()
    {
        if (CurrentStageInfo.SubStageNumber != 1)
        {
            return;
        }

        if (GameManager.instance.PrevGameState == GameManager.GAME_STATE.LOAD_NEXT_STAGE)
        {
            GoogleFu.MFSkillPlayerRow unlockActiveRow = GoogleFu.MFSkillPlayer.Instance.Rows.Find(e => e._unlockstage == CurrentStageInfo.StageNumber);

            if (unlockActiveRow != null)
            {
                UIContentMain mainui = (UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain);
                mainui.AddGuideMessage(MFUtil.Translation("UNLOCK_ACTIVE_SKILL", MFUtil.Translation(unlockActiveRow._name) + "Lv" + unlockActiveRow._level), 4, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
            }

        }
    }



    /// <summary>
    /// The win is decided at zero HP, but moving on waits until the enemy is removed.
    /// </summary>
    private void OnMainEnemyHPZero(UnitBase unit)
    {
        GameManager.instance.ChangeState(GameManager.GAME_STATE.SUCCESS_STAGE);
    }

    private void OnMainEnemyRemoved(UnitBase unit)
    {
        // Removals before the game starts, or during fail and retry, are ignored so they cannot
        // advance the stage.
        if ( IsGameStarted == false || GameManager.instance.GameState == GameManager.GAME_STATE.FAIL_STAGE || GameManager.instance.GameState == GameManager.GAME_STATE.RETRY)
        {
            return;
        }

        // Substage 30 of the last stage in the table ends the game with the success UI, which is
        // refreshed if it is already open.
        if (StageManager.CurrentStageInfo.SubStageNumber == 30)
        {
            GoogleFu.StageRow nextrow = GoogleFu.Stage.Instance.Rows.Find(e => e._stagenum == StageManager.CurrentStageInfo.StageNumber + 1);

            if (nextrow == null)
            {
                GameManager.instance.ChangeState(GameManager.GAME_STATE.SUCCESS_GAME);
                UIManager.instance.CloseOpenedUI();
                UiForm successui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.SUCCESS);
                if (successui.IsActivated())
                {
                    successui.RefreshUI();
                }
                else
                {
                    successui.Open();
                }

                return;
            }

        }
        
        // Other substage-30 clears count a stage clear, open the next-stage UI and save; no state
        // change happens here.
        if (StageManager.CurrentStageInfo.SubStageNumber == 30)
        {

            MissionManager.instance.OnStageClear();
            UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.NEXT_STAGE);

            PlayerManager.instance.SaveClient(true);
        }
        else if (GameManager.instance.GameState == GameManager.GAME_STATE.SUCCESS_STAGE)
        {
            GameManager.instance.ChangeState(GameManager.GAME_STATE.LOAD_NEXT_STAGE);
        }               
    }
    public void LoadUIOpen()
    {
        UiForm gageui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.LOADING);
        gageui.Open(GameManager.GAME_STATE.LOAD_NEXT_STAGE);
    }
    /// <summary>
    /// Restarts the current stage at substage 1; the background index is the stage number minus
    /// one.
    /// </summary>
    public void ReplayStage()
    {
        BackgroundManager.instance.ChangeBackground(CurrentStageInfo.StageNumber - 1);
        OpenStage(CurrentStageInfo.StageNumber, 1);
    }
    /// <summary>
    /// Advances the saved progress: substage 30 of stage 4 becomes 5-1, and any other substage goes
    /// up by one. The score is read before OpenStage so the UI can move from the old value.
    /// </summary>
    private void CallbackOnLoadNextStage()
    {
        int old_score = PlayerManager.GetScore();
        if (PlayerManager.PlayerAsset.m_SubStage >= 30)
        {
            PlayerManager.PlayerAsset.m_MainStage++;
            PlayerManager.PlayerAsset.m_SubStage = 1;
            PlayerManager.instance.SaveClient(true, true);
        }
        else
        {
            PlayerManager.PlayerAsset.m_SubStage++;
            PlayerManager.instance.SaveClient(true, false);
        }

        UIManager.instance.RefreshOnChangeMoney();

        OpenStage(PlayerManager.PlayerAsset.m_MainStage, PlayerManager.PlayerAsset.m_SubStage);
        GameManager.instance.ChangeState(GameManager.GAME_STATE.BATTLE);
        MainUI.RefreshScore(old_score, PlayerManager.GetScore());
    }

    /// <summary>
    /// The single entry point for starting a substage. It builds CurrentStageInfo, resets the
    /// timer, writes the numbers into the player asset, refreshes the main enemy, spawns the hero
    /// if missing, plays the stage talk and resets both bullet time scales to 1.
    /// </summary>
    private void OpenStage(int stage_number, int sub_stage_number)
    {     
        UIContentMain.ResetVignetting();
        
        CurrentStageInfo = StageManager.GetStageInfo(stage_number, sub_stage_number);
        RemainTime = CurrentStageInfo.Time;

        PlayerManager.PlayerAsset.m_MainStage = stage_number;
        PlayerManager.PlayerAsset.m_SubStage = sub_stage_number;

        UnitManager.instance.RefreshMainEnemy();

        if (UnitManager.MainHero == null)
        {
            UnitManager.instance.SpawnMainHero();
        }
        TalkManager.instance.PlayTalk(CurrentStageInfo);

        BulletBase.EnemyTimeScale = 1f;
        BulletBase.FriendTimeScale = 1f;

        UIContentMain mainui = (UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain);
        // The restart button shows from stage 30 on. The gem guide appears on 20-1 while gems are
        // still closed, and the gem button shows once the best stage reached is 20 or more.
        mainui.SetVisibleRestartBtn(CurrentStageInfo.StageNumber >= 30);

        if ( PlayerManager.PlayerAsset.IsGemOpened == false && CurrentStageInfo.StageNumber == 20 && CurrentStageInfo.SubStageNumber == 1)
        {
            mainui.AddGuideMessage("GEM_RELEASED", 5, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
        }

        PlayerManager.SetStage(PlayerManager.PlayerAsset.m_MainStage, PlayerManager.PlayerAsset.m_SubStage);


        mainui.SetVisibleGemBtn(PlayerManager.PlayerAsset.m_MaxMainStage >= 20);
    }

    private void FailStage()
    {
        SoundManager.PlayGameOverSnd();
        GameManager.instance.ChangeState(GameManager.GAME_STATE.FAIL_STAGE);

    }
    
    /// <summary>
    /// Drops at the enemy battle point, moved up to 1 left or right and between 1 down and 0.5 up.
    /// </summary>
    public void SpreadCoinReward(int coin_price)
    {
        
        Vector3 point = BackgroundManager.instance.GetEnemyBattlePoint() + Vector3.right * UnityEngine.Random.Range(-1f, 1f) +  Vector3.up * UnityEngine.Random.Range(-1f, 0.5f);
        SpreadCoinReward(coin_price, point);
    }
    public void SpreadCoinReward(int coin_price , Vector3 point)
    {
        StartCoroutine(CSpreadCoinReward(coin_price, point));
    }

    /// <summary>
    /// Splits the price into coins, spawning one per frame. Up to 8, each coin is worth 1; 9 to 100
    /// uses 3; 101 to 1000 uses 10; above 1000 uses a hundredth of the price; the remainder is paid
    /// in 1-coins. So 50 gives sixteen 3-coins and two 1-coins, and 1234 gives 102 coins of 12 and
    /// ten of 1. Zero or negative prices spawn nothing.
    /// </summary>
    private IEnumerator CSpreadCoinReward(int coin_price , Vector3 point)
    {        
        int div = (coin_price <= 8) ? 1 : ( coin_price > 1000) ?  coin_price / 100 : (coin_price > 100) ? 10 : 3;
        int val = coin_price / div;
        int res = coin_price % div;

        for ( int i = 0; i < val; i ++)
        {
            GameObject item_go = ResourceLoader.QuickInstantiate(StageManager.COIN_PREFAB_PATH, point, ResourceLoader.LOAD_OPTION.NONE);
            ItemCoin coin = item_go.AddComponent<ItemCoin>();
            coin.Initialize(div);                      
            yield return 0;
        }
        for ( int i = 0; i < res; i ++)
        {
            GameObject item_go = ResourceLoader.QuickInstantiate(StageManager.COIN_PREFAB_PATH, point, ResourceLoader.LOAD_OPTION.NONE);
            ItemCoin coin = item_go.AddComponent<ItemCoin>();
            coin.Initialize(1);
            yield return 0;
        }
    }
    /// <summary>
    /// The total is the current stage's RewardCoin plus the global coin bonus, with the bonus cut
    /// to a whole number.
    /// </summary>
    private void SpreadCoinReward(StageManager.StageInfo stage_info)
    {
        int coin_val = (int)Mathf.Ceil(CurrentStageInfo.RewardCoin + (int)GlobalStatManager.instance.AddCoinRewardValue);
        
        SpreadCoinReward(coin_val);
    }

    /// <summary>
    /// Only bosses can drop a soul stone. A row percent of 25 drops one on about a quarter of
    /// clears.
    /// </summary>
    private void SpreadSoulStoneReward(StageManager.StageInfo stage_info)
    {
        if (stage_info.IsBoss == false)
        {
            return;
        }

        if( UnityEngine.Random.Range(0f, 100f) < stage_info.Row._bossrewardsoulstonepercent)
        {
            SpreadSoulStoneReward(1);
        }
    }

    public void SpreadSoulStoneReward(int amount)
    {

        Vector3 position = BackgroundManager.instance.GetEnemyBattlePoint();
        SpreadSoulStoneReward(amount, position);
    }

    public void SpreadSoulStoneReward(int amount, Vector3 position)
    {
        for (int i = 0; i < amount; i++)
        {
            GameObject item_go = ResourceLoader.QuickInstantiate("Items/ItemSoulStone", position, ResourceLoader.LOAD_OPTION.NONE);
            item_go.AddComponent<ItemSoulStone>();
        }
    }
    
    /// <summary>
    /// Nothing drops before stage 20. In hell mode, amounts above 1 are halved with integer
    /// division, so 5 becomes 2 and 1 stays 1.
    /// </summary>
    public void SpreadGemReward(string gem_id, int amount)
    {
        if (CurrentStageInfo.StageNumber < 20)
        {
            return;
        }

        Vector3 position = BackgroundManager.instance.GetEnemyBattlePoint();        

        if (PlayerManager.PlayerAsset.m_IsHellMode && amount > 1)
        {
            amount /= 2;           
        }

        SpreadGemReward(gem_id, amount, position);
    }

    /// <summary>
    /// Each gem uses the prefab named in its jewel row. A TweenRotation on it gets a random
    /// duration between 1 and 10 seconds.
    /// </summary>
    public void SpreadGemReward(string gem_id, int amount, Vector3 point)
    {
        if (CurrentStageInfo.StageNumber < 20)
        {
            return;
        }

        GoogleFu.MFJewelRow row = GoogleFu.MFJewel.Instance.GetRow(gem_id);
        for ( int i = 0; i < amount; i ++)
        {
            GameObject item_go = ResourceLoader.QuickInstantiate(row._prefab, point, ResourceLoader.LOAD_OPTION.NONE);

            ItemGem gem= item_go.AddComponent<ItemGem>();
            gem.Initialize(row);
            TweenRotation tween = gem.GetComponent<TweenRotation>();

            if (tween != null)
            {
                tween.duration = UnityEngine.Random.Range(1f, 10f);
                
            }
      
        }
    }


    /// <summary>
    /// Drops an instant-skill item up to 3 left or right and 1 to 3 below the enemy battle point.
    /// The integer Random.Range excludes its upper bound, so the index is 1 to 4.
    /// </summary>
    public void SpawnRandomInstantSkill()
    {
        Vector3 position = BackgroundManager.instance.GetEnemyBattlePoint()+ Vector3.right * UnityEngine.Random.Range(-3f , 3f) +  Vector3.down * UnityEngine.Random.Range(1f , 3f); ;
        GameObject skill_item_go = ResourceLoader.QuickInstantiate("Items/ItemInstantSkill", position, ResourceLoader.LOAD_OPTION.NONE);
        ItemInstantSkill item_skill = skill_item_go.AddComponent<ItemInstantSkill>();        
        item_skill.Initialize(UnityEngine.Random.Range(1 , 5));
    }

    
    /// <summary>
    /// Adds seconds to the countdown, or removes them when the value is negative, keeping the
    /// result between 0 and the stage time.
    /// </summary>
    public void SetBackTime(float val)
    {
        if (CurrentStageInfo == null)
        {
            Debug.LogError("Current Stage Info is null");
            return;
        }

        RemainTime = Mathf.Clamp(RemainTime + val, 0, CurrentStageInfo.Time);
    }

    public void ResetTime()
    {
        RemainTime = CurrentStageInfo.Time;
    }

    /// <summary>
    /// Changes the countdown speed but never lets it go below 0: from 1, adding -1.5 gives 0, which
    /// stops the timer until ResetTimeScale.
    /// </summary>
    public void AddTimeScale(float time_scale)
    {
        TimeScale += time_scale;
        TimeScale = Mathf.Max(TimeScale, 0);
    }

    public void ResetTimeScale()
    {
        TimeScale = 1f;
    }
    
    /// <summary>
    /// Called only in BATTLE. The timer runs only while IsUpdateTime is set and units exist.
    /// </summary>
    private void UpdateTime()
    {     
        MainUI.RefreshRemainTime(RemainTime, CurrentStageInfo.Time);

        float prev_remain_time = RemainTime;

        if (IsUpdateTime && UnitManager.instance.IsExistUnit() == true)
        {
            RemainTime -= Time.smoothDeltaTime * TimeScale;
        }

        // A time-out fails the stage. In the last five seconds, a countdown sound plays each time
        // the rounded-up second changes, e.g. from 3.02 to 2.98.
        if (RemainTime <= 0)
        {
            FailStage();
        }
        else if (RemainTime <= 5f)
        {
            if (Mathf.Ceil(prev_remain_time) != Mathf.Ceil(RemainTime))
            {
                SoundManager.PlayCountDownSnd();
            }

        }

        // The vignette fades in over the last five seconds: 5 s left gives alpha 0, 2.5 s gives
        // 0.3, and near 0 gives 0.6.
        if (RemainTime > 0 && RemainTime <= 5)
        {
            float per = (RemainTime / 5);
            per = (1 -per);
            UIContentMain.PanelVignetting.alpha = Mathf.Lerp(0f, 0.6f, per);
        }


    }
    
    /// <summary>
    /// Skips the refresh until the UI is ready and a stage has opened.
    /// </summary>
    private void UpdateHP()
    {
        if (this.MainUI == null || CurrentStageInfo == null)
        {
            return;
        }
        this.MainUI.RefreshRemainHP(RemainHP, CurrentStageInfo.HP);
    }
    
    /// <summary>
    /// HP is shown in every state; the countdown runs only in BATTLE.
    /// </summary>
    private void Update()
    {
        UpdateHP();

        if (GameManager.instance.GameState == GameManager.GAME_STATE.BATTLE)
        {
            UpdateTime();
        }
    }
}

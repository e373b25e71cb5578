/*
 * Checks the game's first moments through the host: the language choice for a new player, loading
 * the save, falling back to the backup, and the error screens for damaged or missing files. It
 * also covers the fixes applied while loading, the loading screen, the HUD, guide messages and
 * added clicks. Save files are damaged by writing plain text over them in the per-test folder, and
 * Start is then called again to read that folder like a second launch. MainFile and BackupFile
 * build their paths from PlayerManager's file names.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>J1-J5: loading the save, the language, the loading screen, the start of the battle and the HUD.</summary>
public class StartupTests : GameTest
{
	string MainFile { get { return Path.Combine(DataDir, PlayerManager.MAIN_FILE); } }
	string BackupFile { get { return Path.Combine(DataDir, PlayerManager.BACKUP_FILE); } }

	[Fact]
	public void NewPlayerPicksEnglishAndReachesTheMainScreen()
	{
		Start();
		string language = Run("wait 1", "show");
		Assert.Contains("[Btn_EN]", language);
		// Only English can be picked; the ID button is shown disabled.
		Assert.Contains("[Btn_ID] (disabled)", language);

		string main = Run("click Btn_EN", "wait 5", "show");
		// A new player starts with 110 coins, and the main save file is written right away.
		Assert.Contains("Lb_Coin: 110", main);
		Assert.Equal(MFDefine.LANGUAGE.EN, PlayerManager.PlayerAsset.Language);
		Assert.True(File.Exists(MainFile));
	}

	[Fact]
	public void SecondStartLoadsTheSave()
	{
		StartNewPlayer();
		PlayerManager.GiveJewel(7);
		PlayerManager.instance.SaveClient(false);

		Start();
		string screen = Run("wait 1", "show");
		Assert.DoesNotContain("[Btn_EN]", screen);
		Assert.Contains("Lb_Jewel: 7", Run("wait 5", "show"));
	}

	[Fact]
	public void DamagedMainFileFallsBackToTheBackup()
	{
		StartNewPlayer();
		PlayerManager.GiveJewel(9);
		// The second argument is true here, and the next start relies on this to recover the 9
		// jewels once the main file is overwritten.
		PlayerManager.instance.SaveClient(false, true);
		File.WriteAllText(MainFile, "damaged");

		Start();
		Assert.Contains("Lb_Jewel: 9", Run("wait 6", "show"));
	}

	[Fact]
	public void DamagedBackupShowsTheErrorAndOnlyQuits()
	{
		StartNewPlayer();
		PlayerManager.instance.SaveClient(false, true);
		File.WriteAllText(MainFile, "damaged");
		File.WriteAllText(BackupFile, "damaged");

		Start();
		string screen = Run("wait 2", "show");
		Assert.Contains("Lb_Message: Error!!", screen);
		// The game stays in the Loading scene, and quitting is the only way on.
		Assert.Equal("Loading", Application.loadedLevelName);
		Run("click Btn_Quit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MissingBackupOfADamagedSaveIsReportedAsManipulated()
	{
		StartNewPlayer();
		// No save with a true second argument precedes this, so the damaged main file is reported
		// as manipulated rather than recovered.
		File.WriteAllText(MainFile, "damaged");

		Start();
		Assert.Contains("Lb_Message: The data has been manipulated.", Run("wait 2", "show"));
	}

	[Fact]
	public void LoadingCapsMutantLevelsAndTopsUpCoinsOfAnEmptyField()
	{
		StartNewPlayer();
		PlayerManager.PlayerAsset.PlayerMutants.Add(new PlayerManager.PlayerMutant("ANGEL_D_M", 14));
		PlayerManager.PlayerAsset.m_Coin = 20;
		PlayerManager.PlayerAsset.BattleUnitInfos.Clear();
		PlayerManager.instance.SaveClient(false);

		Start();
		Run("wait 1");
		// A stored mutant level of 14 is capped to 10. The 20 coins with an empty field are raised
		// to 110, the same as a new player's start.
		Assert.Equal(10, PlayerManager.PlayerAsset.PlayerMutants[0].MutantLevel);
		Assert.Equal(110, PlayerManager.Coin);
	}

	[Fact]
	public void LoadingScreenShowsATipThenStartsTheBattle()
	{
		Start();
		string loading = Run("wait 1", "click Btn_EN", "wait 1", "show");
		Assert.Contains("Lb_Tip: ", loading);

		Run("wait 4");
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.LOADING).IsActivated());
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, GameManager.instance.GameState);
	}

	[Fact]
	public void LoadingOpenedAgainWhileClosingStaysOpen()
	{
		Start();
		Run("wait 1", "click Btn_EN");
		UiForm loading = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.LOADING);
		// The test polls in 0.1-second steps, for up to 6 seconds, until loading is about to hide.
		// Reopening it then must keep it open past that hide.
		for (int i = 0; i < 60 && !loading.WillBeHide; i++) Run("wait 0.1");
		Assert.True(loading.IsActivated() && loading.WillBeHide);

		UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.LOADING, GameManager.GAME_STATE.START_GAME);
		Run("wait 1");
		Assert.True(loading.IsActivated());
		Run("wait 4");
		Assert.False(loading.IsActivated());
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, GameManager.instance.GameState);
	}

	[Fact]
	public void HudShowsTheMoneyUnitsStageTimeAndScore()
	{
		StartNewPlayer();
		string hud = Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 2", "show");
		// One low-grade summon costs 25 coins (110 to 85). The one starting unit plus the summoned
		// one gives 2/20.
		Assert.Contains("Lb_Coin: 85", hud);
		Assert.Contains("Lb_UnitCount: 2/20", hud);
		Assert.Contains("stage: Stage 1", hud);
		Assert.Contains("Lb_RemainTime: ", hud);
		string cleared = Run("wait 15", "show");	// sub-stage 1 is cleared meanwhile
		Assert.Equal(2, PlayerManager.PlayerAsset.m_SubStage);
		Assert.Contains("Lb_Score: 2", cleared);
		Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
	}

	[Fact]
	public void AReservedGuideMessageShowsWhenNoneIsShown()
	{
		StartNewPlayer();
		// A reserved message shows when no other message is up and is gone once its 2 seconds have
		// passed.
		UIManager.MainUI.AddGuideMessage("Summon more units", 2f, UIContentMain.GUIDE_MESSAGE_OPTION.RESERVE);
		Assert.Contains("Summon more units", Run("wait 1", "show"));
		Assert.DoesNotContain("Summon more units", Run("wait 3", "show"));
	}

	[Fact]
	public void AClickAddedByNameRunsOnTheClick()
	{
		StartNewPlayer();
		int clicks = 0;
		// Adding a click by name makes the label react, and each click runs the handler once.
		UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN).AddButtonOnClick("Lb_Coin", () => clicks++);
		Run("click UIContentMain(Clone)/Lb_Coin");
		Assert.Equal(1, clicks);
	}
}

/*
 * Drives the running game through host commands ("click", "wait", "show", "tap") and checks the
 * printed screen text and the static player state for the ad box, free gold, missions, the store
 * and exchange, the like page, ranking and share, sound and language options, cloud and local
 * saves, help, exit and the balance tools. Most tests begin with StartPlayer. Restart launches the
 * game again in the same per-test data folder, so the second run reads only what the first one
 * saved; tests use this to prove a change was written. Printed captures what the game writes to
 * the console, such as ad results, leaderboard lines, shares and opened pages. AllCoins also
 * counts coins still lying on the field, so a payout is seen before it is picked up.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>J28-J30, J33-J40, J42, J43: ads, free gold, missions, store, services, options, save file, tools.</summary>
public class ServicesTests : GameTest
{
	/// <summary>
	/// The trailing space lets a row number be appended, as in STORE_ROW + 3. The host's "is
	/// disabled" reply names the button without the number, which is why those checks compare
	/// against STORE_ROW.Trim().
	/// </summary>
	const string STORE_ROW = "UIContentStore(Clone)/Btn_Upgrade ";
	/// <summary>
	/// This path carries no row number, and the disabled reply repeats it exactly as written.
	/// </summary>
	const string MISSION_ROW = "UIContentMissions(Clone)/Btn_Upgrade";

	/// <summary>Coins owned plus the coins lying on the field to be picked up.</summary>
	static int AllCoins() { return PlayerManager.Coin + ItemBase.ItemList.OfType<ItemCoin>().Where(e => e != null).Sum(e => e.Coin); }

	/// <summary>What the commands make the game print (ads, leaderboard, share, web pages).</summary>
	string Printed(params string[] commands)
	{
		// The old writer is kept so that the finally block can put it back even when a command
		// throws. Otherwise later tests would print into this test's StringWriter.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { Run(commands); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	/// <summary>A started player with the first-start help closed.</summary>
	void StartPlayer()
	{
		// StartNewPlayer already waits for the battle to be ready. The help panel opens on a first
		// start (see HelpOpensOnTheFirstStartAndFromOptions), so it is closed here before tests
		// use the main screen.
		StartNewPlayer();
		Run("click UIContentHelp(Clone)/Btn_Close");
	}

	void Restart()
	{
		// No language click is needed because a saved game skips the language screen, as
		// SecondStartLoadsTheSave shows.
		Start();
		Run("wait 6");
	}

	/// <summary>A tap on the ad box as show prints it, when no unit stands near enough to take the tap.</summary>
	static string TapOnFreeBox(string screen)
	{
		// This reads show lines of the form "sprite Name(Clone) at (x, y) screen (sx, sy)". Group
		// 1 is the name, groups 2 and 3 are the world position, and groups 4 and 5 are the screen
		// position used for the tap. For example, ItemBox at screen (400, 600) gives "tap 400
		// 600".
		var sprites = Regex.Matches(screen, @"sprite (\w+)\(Clone\) at \((\S+), (\S+)\) screen \((\S+), (\S+)\)").Cast<Match>().ToList();
		// The invariant culture makes the decimal point parse the same on any machine locale.
		Func<Match, Vector2> at = m => new Vector2(float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture));
		Match box = sprites.FirstOrDefault(m => m.Groups[1].Value == "ItemBox");
		// Null means keep waiting: either no box is shown, or some Unit sprite lies within 1.8
		// world units of it. For example, a unit at (1, 0) and a box at (2, 0) are 1.0 apart, so
		// the tap is refused.
		if (box == null || sprites.Any(m => m.Groups[1].Value == "Unit" && Vector2.Distance(at(m), at(box)) < 1.8f)) return null;
		return "tap " + box.Groups[4] + " " + box.Groups[5];
	}

	[Fact]
	public void AdBoxDropsInBattleAndPaysTheOfferedReward()
	{
		StartPlayer();
		PlayerManager.GiveCoin(300);
		// The 300 coins pay for ten low-grade summons, filling the field before the box is
		// awaited.
		for (int i = 0; i < 10; i++) Run("click UIContentMain(Clone)/Btn_BuyLowGrade");
		string tap = null;
		// The test polls up to 200 one-second steps, stopping at the first screen with a free box.
		for (int i = 0; i < 200 && tap == null; i++) tap = TapOnFreeBox(Run("wait 1", "show"));
		Assert.NotNull(tap);

		string offer = Run(tap, "show");
		// The reward label may be Lb_Reward or Lb_Coin_Reward. Group 1 is the amount and group 2
		// the kind.
		Match reward = Regex.Match(offer, @"Lb_(?:Coin_)?Reward: (\d+) (Coin|Jewel)");
		Assert.True(reward.Success, offer);
		int amount = int.Parse(reward.Groups[1].Value), coins = AllCoins(), jewels = PlayerManager.Jewel;

		Assert.Contains("ad shown: Finished", Printed("click UIContentAdvertise(Clone)/Btn_Yes", "wait 2"));
		// Jewels must rise by exactly the offered amount. Coins are checked only as a lower bound,
		// since the battle keeps running during the wait.
		if (reward.Groups[2].Value == "Jewel") Assert.Equal(jewels + amount, PlayerManager.Jewel);
		else Assert.True(AllCoins() >= coins + amount);
		Assert.DoesNotContain("UIContentAdvertise", Run("show"));
	}

	[Fact]
	public void SkippedOrFailedAdPaysNothingAndNoClosesTheOffer()
	{
		StartPlayer();
		int coins = AllCoins();
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			// NextResult is static and sets the outcome of the next ad shown. The finally resets
			// it to Finished so a failed assertion cannot carry Skipped or Failed into later
			// tests.
			Advertisement.NextResult = result;
			try { Assert.Contains("ad shown: " + result, Printed("click Btn_Ad", "click UIContentAdvertise(Clone)/Btn_Yes", "wait 1")); }
			finally { Advertisement.NextResult = ShowResult.Finished; }
			Assert.Equal(coins, AllCoins());
			Assert.DoesNotContain("UIContentAdvertise", Run("show"));
		}

		// The count is read before declining, to prove that Btn_No does not use up a free gold.
		int count = PlayerManager.PlayerAsset.FreeGoldCount;
		Assert.Contains("== UIContentAdvertise", Run("click Btn_Ad", "show"));
		Assert.DoesNotContain("UIContentAdvertise", Run("click UIContentAdvertise(Clone)/Btn_No", "wait 1", "show"));
		Assert.Equal(coins, AllCoins());
		Assert.Equal(count, PlayerManager.PlayerAsset.FreeGoldCount);
	}

	[Fact]
	public void FreeGoldPaysAndCountsDownToNoButtonUntilADayHasPassed()
	{
		StartPlayer();
		for (int left = 5; left > 0; left--)
		{
			// The label counts down from 5/5 to 1/5. Each use pays MFUtil.GetStageExchangeLevel1()
			// coins.
			Assert.Contains("Lb_Ad: Free Gold (" + left + "/5)", Run("show"));
			int coins = AllCoins();
			Run("click Btn_Ad", "click UIContentAdvertise(Clone)/Btn_Yes", "wait 1");
			Assert.Equal(coins + MFUtil.GetStageExchangeLevel1(), AllCoins());
		}
		// After the fifth use the button is gone, so the host answers "no button" rather than "is
		// disabled".
		Assert.Equal("no button Btn_Ad", Run("click Btn_Ad").Trim());

		Restart();
		// The button stays gone after a restart, so the used-up state is saved.
		Assert.DoesNotContain("Btn_Ad", Run("wait 4", "show"));
		// Backdating the last check by a day and a half and saving it makes the next start report
		// 5/5 again.
		PlayerManager.PlayerAsset.LastFreeGoldCheckTime = DateTime.Now.AddDays(-1.5);
		PlayerManager.instance.SaveClient(false);
		Restart();
		Assert.Contains("Lb_Ad: Free Gold (5/5)", Run("wait 4", "show"));
	}

	[Fact]
	public void FinishedMissionPaysOnceAndMovesToItsNextLevel()
	{
		StartPlayer();
		PlayerManager.GiveCoin(300);
		for (int i = 0; i < 10; i++) Run("click UIContentMain(Clone)/Btn_BuyLowGrade");
		// Ten summons fill "Summon 10 units" to 10/10, making its row claimable.
		string list = Run("click Btn_Quest", "show");
		Assert.Contains("Lb_Desc: Summon 10 units", list);
		Assert.Contains("Lb_Count: Progress : (10/10)", list);

		int coins = PlayerManager.Coin;
		string after = Run("click " + MISSION_ROW, "wait 0.1", "show");
		// The claim pays 100 coins straight into the owned coins.
		Assert.Equal(coins + 100, PlayerManager.Coin);
		Assert.Contains("Lb_Desc: Summon 50 units", after);
		// The mission moves to "Summon 50 units" and keeps its count of 10, so it reads 10/50. Its
		// row is then disabled, and a second click pays nothing.
		Assert.Contains("Lb_Count: Progress : (10/50)", after);
		Assert.Equal("button " + MISSION_ROW + " is disabled", Run("click " + MISSION_ROW).Trim());
		Assert.Equal(coins + 100, PlayerManager.Coin);
	}

	[Fact]
	public void LastMissionLevelEndsFinishedAndHiddenTypesAreNotListed()
	{
		StartPlayer();
		PlayerManager.PlayerMission mission = PlayerManager.PlayerAsset.PlayerMissions.Find(e => e.MissionID == "MIX_GEM_COUNT_1");
		// The gem-mix mission is rewritten in place to its third level with a count of 20. The
		// next line checks that this alone makes it claimable, before any click.
		mission.MissionID = "MIX_GEM_COUNT_3";
		mission.Count = 20;
		Assert.Equal(MFDefine.MISSION_STATE.ENABLE_FINISH, mission.State);

		string list = Run("click Btn_Quest", "click " + MISSION_ROW, "wait 0.1", "show");
		// The player starts with no jewels, so 15 is the whole payout of this last level.
		Assert.Equal(15, PlayerManager.Jewel);
		Assert.Equal(MFDefine.MISSION_STATE.FINISHED, mission.State);
		// A finished mission refuses FinishMission and pays nothing more.
		Assert.False(mission.FinishMission());
		Assert.Equal(15, PlayerManager.Jewel);
		// The list holds 12 rows, and no shown text contains "MISSION_".
		Assert.Equal(12, Regex.Matches(list, "Lb_Count: Progress").Count);
		Assert.DoesNotContain("MISSION_", list);

		Restart();
		Assert.Equal(MFDefine.MISSION_STATE.FINISHED, PlayerManager.PlayerAsset.PlayerMissions.Find(e => e.MissionID == "MIX_GEM_COUNT_3").State);
	}

	[Fact]
	public void StorePurchaseIsRefusedAndGivesNothing()
	{
		StartPlayer();
		string store = Run("click Btn_Shop", "show");
		Assert.Contains("Lb_Desc: Get 50 jewels", store);
		Assert.Contains("Lb_Desc: Removes all ads", store);
		// Rows 3 to 6 are clicked; in this run the purchases are all refused.
		for (int row = 3; row <= 6; row++) Run("click " + STORE_ROW + row);

		string screen = Run("show");
		// The refusal is shown on the debug label, the ad-removal row is still offered, and the
		// jewels stay at 0.
		Assert.Contains("DebugLabel: Purchase of jewel_pack_1 failed", screen);
		Assert.Contains("Lb_Desc: Removes all ads", screen);
		Assert.Contains("Lb_Jewel: 0", screen);
		Assert.False(PlayerManager.PlayerAsset.IsPaid);
		Assert.False(PlayerManager.IsSlotExtended());
		Assert.Empty(PlayerManager.PlayerAsset.UnlockedUnitIDs);
		Restart();
		// After a restart the ad button is still shown and the slots are still not extended, so
		// nothing was bought and saved.
		Assert.Contains("[Btn_Ad]", Run("show"));
		Assert.False(PlayerManager.IsSlotExtended());
	}

	[Fact]
	public void OwnedAdRemovalHidesTheAdsAndItsStoreRow()
	{
		// Ownership is set before the game starts so startup already sees it. The finally clears
		// it, because the flag is static and the next test would otherwise start with ads removed.
		Billing.SetOwnedForTest("remove_ad", true);
		try
		{
			StartPlayer();
			string screen = Run("wait 4", "click Btn_Shop", "show");
			Assert.DoesNotContain("Btn_Ad", screen);
			Assert.DoesNotContain("Removes all ads", screen);
		}
		finally { Billing.SetOwnedForTest("remove_ad", false); }
	}

	[Fact]
	public void ExchangeTakesJewelsForTheStageCoinsWhileThereAreEnough()
	{
		StartPlayer();
		// With 35 jewels, row 1 turns 10 jewels into 200 coins (35 to 25). Row 2 then turns the
		// remaining 25 into 600 coins (25 to 0), for 800 coins in all.
		PlayerManager.GiveJewel(35);
		string store = Run("click Btn_Shop", "show");
		Assert.Contains("Lb_Desc: Get 200 coins", store);
		Assert.Contains("Lb_Desc: Get 600 coins", store);

		int coins = AllCoins();
		Run("click " + STORE_ROW + "1", "wait 1");
		Assert.Equal(25, PlayerManager.Jewel);
		Assert.Equal(coins + 200, AllCoins());
		Run("click Btn_Shop", "click " + STORE_ROW + "2", "wait 3");
		Assert.Equal(0, PlayerManager.Jewel);
		Assert.Equal(coins + 800, AllCoins());

		Run("click Btn_Shop");
		// At 0 jewels neither exchange row can be paid, so both rows are disabled.
		Assert.Equal("button " + STORE_ROW.Trim() + " is disabled", Run("click " + STORE_ROW + "1").Trim());
		Assert.Equal("button " + STORE_ROW.Trim() + " is disabled", Run("click " + STORE_ROW + "2").Trim());
	}

	[Fact]
	public void LikePagePaysItsJewelsOnceAndOpensThePage()
	{
		StartPlayer();
		Run("click Btn_Shop");
		// The click opens the page and pays 10 jewels. The row then leaves the store, and a
		// restart neither pays again nor brings it back.
		Assert.Contains("open url: https://www.facebook.com/", Printed("click " + STORE_ROW + "7", "wait 0.1"));
		Assert.Equal(10, PlayerManager.Jewel);
		Assert.DoesNotContain("Like our page", Run("show"));

		Restart();
		Assert.Equal(10, PlayerManager.Jewel);
		Assert.DoesNotContain("Like our page", Run("click Btn_Shop", "show"));
	}

	[Fact]
	public void RankingShowsTheBestStageSubmittedAndShareShares()
	{
		StartPlayer();
		// Before any progress, the ranking button reports best 0.
		Assert.Contains("best 0", Printed("click Btn_Ranking"));
		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "click UIContentMain(Clone)/Btn_BuyLowGrade");
		// The test waits up to 30 two-second steps for the sub-stage to move past 1. After that
		// the submitted best is 1.
		for (int i = 0; i < 30 && StageManager.CurrentStageInfo.SubStageNumber == 1; i++) Run("wait 2");

		string printed = Printed("click Btn_Ranking", "click UIContentMain(Clone)/Btn_Share", "click Btn_Option", "click UIContentOption(Clone)/Btn_Share");
		Assert.Contains("leaderboard stage_leaderboard: best 1", printed);
		// Share on the main screen and share in the options each print the same line, giving 2
		// matches.
		Assert.Equal(2, Regex.Matches(printed, "shared an image 720x1280: Come and defend the stages with me!").Count);
	}

	[Fact]
	public void MuteTogglesAreSavedAndUndoneAfterARestart()
	{
		StartPlayer();
		Run("click Btn_Option", "click Tg_Mute", "click Tg_MuteBGM");
		// BGM counts as silenced if it is either muted or at zero volume.
		AudioSource bgm = UnityEngine.Object.FindObjectOfType<BGMPlayer>().GetComponent<AudioSource>();
		Assert.True(SoundManager.IsMute);
		Assert.True(bgm.mute || bgm.volume == 0f);

		Restart();
		// The AudioSource is looked up again after Restart. Here the restored setting must show as
		// mute itself, not as zero volume.
		bgm = UnityEngine.Object.FindObjectOfType<BGMPlayer>().GetComponent<AudioSource>();
		string option = Run("click Btn_Option", "show");
		Assert.Contains("[Tg_Mute] on", option);
		Assert.Contains("[Tg_MuteBGM] on", option);
		Assert.True(SoundManager.IsMute);
		Assert.True(bgm.mute);

		Run("click Tg_Mute", "click Tg_MuteBGM");
		Assert.False(SoundManager.IsMute);
		Assert.False(bgm.mute || bgm.volume == 0f);
		Restart();
		// After turning both toggles off and restarting, only the BGM toggle's saved state is
		// checked.
		Assert.Contains("[Tg_MuteBGM] off", Run("click Btn_Option", "show"));
	}

	[Fact]
	public void LanguageChangeRetranslatesOpenScreensAndIsSaved()
	{
		StartPlayer();
		Assert.Contains("sLb_Title: Missions", Run("click Btn_Quest", "show"));
		// The mission screen stays open while the language changes, so its title must be
		// retranslated in place.
		Run("click Btn_Option", "click Btn_Language", "click Btn_KR", "wait 1");
		Assert.Contains("sLb_Title: 미션", Run("show"));
		Restart();
		// The options label reads in Korean after a restart, so the language choice was saved.
		Assert.Contains("Lb_Language: 언어", Run("click Btn_Option", "show"));
		Run("click Btn_Language", "click Btn_EN", "wait 1");
		Assert.Contains("Lb_Language: Language", Run("click Btn_Option", "show"));
	}

	[Fact]
	public void CloudLoadBringsTheSavedGameBackAndADamagedOneChangesNothing()
	{
		StartPlayer();
		PlayerManager.GiveJewel(7);
		Assert.Contains("Lb_Message: Save your game to the cloud?", Run("click Btn_Option", "click Btn_SaveCloud", "show"));
		Run("click UIContentPopupMessage(Clone)/Btn_Yes", "wait 1");
		// These 100 jewels are given after the cloud save, so a correct load must drop them.
		PlayerManager.GiveJewel(100);

		Run("click Btn_Option", "click Btn_LoadCloud");
		// Loading leaves the Work scene at once. After six seconds it is back in Work with the
		// saved 7 jewels.
		Assert.NotEqual("Work", Application.loadedLevelName);
		Assert.Contains("Lb_Jewel: 7", Run("wait 6", "show"));
		Assert.Equal("Work", Application.loadedLevelName);

		// Overwriting the cloud file with plain text makes the next load fail. No wait screen may
		// remain, the jewels stay 7, and the scene stays Work.
		File.WriteAllText(Path.Combine(DataDir, "cloud_save.bin"), "damaged");
		string screen = Run("click Btn_Option", "click Btn_LoadCloud", "wait 1", "show");
		Assert.DoesNotContain("UIContentWait", screen);
		Assert.Contains("Lb_Jewel: 7", screen);
		Assert.Equal("Work", Application.loadedLevelName);
	}

	[Fact]
	public void HelpOpensOnTheFirstStartAndFromOptions()
	{
		StartNewPlayer();
		Assert.Contains("Lb_HelpTitle: Help", Run("show"));
		Assert.DoesNotContain("UIContentHelp", Run("click UIContentHelp(Clone)/Btn_Close", "wait 1", "show"));

		Restart();
		Assert.DoesNotContain("UIContentHelp", Run("show"));
		// Opening help from the options replaces the options screen instead of lying over it.
		string help = Run("click Btn_Option", "click Btn_Help", "wait 1", "show");
		Assert.Contains("Lb_HelpTitle: Help", help);
		Assert.DoesNotContain("UIContentOption", help);
	}

	[Fact]
	public void ExitSavesTheFieldAndQuitsAndNoStays()
	{
		StartPlayer();
		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 1");
		// Declining the exit leaves QuitRequested false and the game running.
		Run("click Btn_Option", "click Btn_Quit", "click UIContentExit(Clone)/Btn_No", "wait 1");
		Assert.False(Engine.QuitRequested);

		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "click Btn_Option", "click Btn_Quit", "click UIContentExit(Clone)/Btn_Yes", "wait 1");
		Assert.True(Engine.QuitRequested);
		Restart();
		// The new player starts with one unit (see the HUD test's 2/20 after one summon). Three
		// summons make 4 friendly units, restored from the save made on exit.
		Assert.Equal(4, UnitManager.instance.UnitList.FindAll(e => e.Team == MFDefine.TEAM.FRIEND).Count);
	}

	[Fact]
	public void SavePointsWriteTheFileTheNextStartReads()
	{
		StartPlayer();
		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "click UIContentMain(Clone)/Btn_BuyLowGrade");
		// The test waits up to 60 seconds for the sub-stage to pass 1. The restart must resume at
		// that same sub-stage.
		for (int i = 0; i < 30 && PlayerManager.PlayerAsset.m_SubStage == 1; i++) Run("wait 2");
		int sub_stage = PlayerManager.PlayerAsset.m_SubStage;
		Assert.True(sub_stage > 1);

		Restart();
		Assert.Equal(sub_stage, StageManager.CurrentStageInfo.SubStageNumber);
	}

	[Fact]
	public void ShorterSaveOverALongerOneStillLoads()
	{
		StartPlayer();
		PlayerManager.GiveCoin(300);
		for (int i = 0; i < 8; i++) Run("click UIContentMain(Clone)/Btn_BuyLowGrade");
		// The first save holds eight summoned units. The second save, with no units and 3 jewels,
		// is shorter, and the next start must read only its content.
		PlayerManager.instance.SaveClient();
		PlayerManager.PlayerAsset.BattleUnitInfos.Clear();
		PlayerManager.GiveJewel(3);
		PlayerManager.instance.SaveClient(false);

		Restart();
		Assert.Equal(3, PlayerManager.Jewel);
		Assert.Empty(PlayerManager.PlayerAsset.BattleUnitInfos);
	}

	[Fact]
	public void XmlFormLoadsAndBadOrMissingXmlIsReported()
	{
		StartPlayer();
		PlayerManager.GiveJewel(5);
		string xml = Path.Combine(DataDir, "save.xml");
		// The player asset is written as XML bytes for the loader to read back from a file URL.
		File.WriteAllBytes(xml, MFFileUtil.ToByteArray(PlayerManager.PlayerAsset));
		Func<string, Tuple<MFFileUtil.eResult, PlayerManager.PlayerAssetInfo>> load = path =>
		{
			Tuple<MFFileUtil.eResult, PlayerManager.PlayerAssetInfo> got = null;
			var routine = MFFileUtil.CLoadFromXML<PlayerManager.PlayerAssetInfo>("file://" + path, false, (r, d) => got = Tuple.Create(r, d));
			// CLoadFromXML is an iterator. Running MoveNext to the end finishes it without frames,
			// and the callback stores the result and the data.
			while (routine.MoveNext()) { }
			return got;
		};

		Assert.Equal(MFFileUtil.eResult.SUCCESS, load(xml).Item1);
		Assert.Equal(5, load(xml).Item2.m_Jewel);
		File.WriteAllText(xml, "<PlayerAssetInfo>");
		// A truncated document gives FAIL, while a file that does not exist gives
		// READ_FILE_FAILED.
		Assert.Equal(MFFileUtil.eResult.FAIL, load(xml).Item1);
		Assert.Equal(MFFileUtil.eResult.READ_FILE_FAILED, load(Path.Combine(DataDir, "none.xml")).Item1);
	}

	[Fact]
	public void DeveloperToolsWriteTheirFilesWhenTheBalanceFolderExistsAndShowTheirState()
	{
		StartPlayer();
		new GameObject("Testss").AddComponent<Testss>();
		// Without the Balance folder the tool's write fails, and the exception is recorded in
		// Engine.Errors.
		Assert.Contains(Engine.Errors, e => e is DirectoryNotFoundException);

		string folder = Directory.CreateDirectory(Path.Combine(DataDir, "Balance")).FullName;
		new GameObject("Testss").AddComponent<Testss>();
		string[] coins = File.ReadAllLines(Path.Combine(folder, "upgrade_coin.txt"));
		// The coin table has 61 lines; the test expects 25000 first and 98000 last.
		Assert.Equal(61, coins.Length);
		Assert.Equal("25000", coins[0]);
		Assert.Equal("98000", coins[60]);

		GameObject tools = new GameObject("BalanceStatistics");
		// The object is inactive so Unity does not wake the component before the file calls below
		// are made.
		tools.SetActive(false);
		BalanceStatistics statistics = tools.AddComponent<BalanceStatistics>();
		statistics.GenCommons(0.1f, 20, 1.5f);
		statistics.SaveCommonAsFile();
		statistics.VirtualDPSTest();
		statistics.SaveDpsAsFile();
		statistics.SaveHPAsFile();
		// The value file has one line for each of the 20 steps passed to GenCommons. Each need
		// file has one line per Stage row.
		Assert.Equal(20, File.ReadAllLines(Path.Combine(folder, "upgrade_value.txt")).Length);
		foreach (string file in new[] { "need_dps", "need_boss_dps", "need_hp" })
			Assert.Equal(GoogleFu.Stage.Instance.Rows.Count, File.ReadAllLines(Path.Combine(folder, file + ".txt")).Length);
		tools.SetActive(true);
		Run("wait 0.1");
		// Once active, the object is destroyed within 0.1 seconds. Unity's == reports a destroyed
		// object as null.
		Assert.True(tools == null);

		DebugLabel.AddText("hello");
		Assert.Contains("DebugLabel: hello", Run("show"));
		GameObject target = new GameObject("Target"), flag = new GameObject("Switch");
		target.SetActive(false);
		flag.SetActive(false);
		// EventSwitch mirrors its own activation onto OnOffObject: enabling the switch turns the
		// target on, and disabling it turns the target off.
		flag.AddComponent<EventSwitch>().OnOffObject = target;
		flag.SetActive(true);
		Assert.True(target.activeSelf);
		flag.SetActive(false);
		Assert.False(target.activeSelf);
	}

	[Fact]
	public void BalanceSavesUpOnlyForAMixWhoseMaterialsAreAllHeld()
	{
		StartPlayer();
		BalanceStatistics statistics = new GameObject("BalanceStatistics").AddComponent<BalanceStatistics>();
		// The private check is reached by reflection. With 100 coins it answers false for ANGEL_S
		// alone and true once PHOENIX_S is added.
		var is_low = typeof(BalanceStatistics).GetMethod("IsLowCoinForMixFromHighGrade", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		var angel = UnitDescription.UnitDescriptionMap["ANGEL_S"];
		var phoenix = UnitDescription.UnitDescriptionMap["PHOENIX_S"];
		Assert.False((bool)is_low.Invoke(statistics, new object[] { new System.Collections.Generic.List<UnitDescription> { angel }, 100 }));
		Assert.True((bool)is_low.Invoke(statistics, new object[] { new System.Collections.Generic.List<UnitDescription> { angel, phoenix }, 100 }));
	}
}

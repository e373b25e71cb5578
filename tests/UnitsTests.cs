/*
 * Drives the game through scripted commands and checks the unit features: summoning, the summon
 * tutorial, the unit info panel, revive, mixing, selling, hero grade, the guide book and the
 * mutant collection. Every test starts from StartNewPlayer or StartBattle, places units with Spawn
 * and opens their panels with Tap. Assertions read the text that a "show" command returns, where a
 * label prints as "Name: value" and a blocked button as "[Btn] (disabled)". Coin, jewel and soul
 * stone balances are set directly on PlayerManager, so each rule can be reached in a few steps.
 * Many tests end with NoErrors, which fails with every error the engine logged.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J12, J14-J20, J22: summons, tutorial, unit info, revive, mix, sell, hero grade, guide book, collection.</summary>
public class UnitsTests : GameTest
{
	/// <summary>A new player whose battle was started by a Cherub and an Imp, help and tutorial closed.</summary>
	void StartBattle()
	{
		StartNewPlayer();
		Run("click UIContentHelp(Clone)/Btn_Close");
		UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.TUTORIAL);
		Spawn("ANGEL_D", -2.5f, -2f);
		Spawn("DEVIL_D", 2.5f, -2f);
		Run("wait 1");
	}

	/// <summary>
	/// Spawns a friend-team unit from its unit ID and moves it to the given world point. Tests pass
	/// a different point for each unit, so a Tap on one unit does not land on another.
	/// </summary>
	static UnitBase Spawn(string id, float x, float y)
	{
		UnitBase unit = UnitManager.instance.SpawnUnit(id, MFDefine.TEAM.FRIEND);
		unit.transform.position = new Vector3(x, y, 0f);
		return unit;
	}

	string Tap(UnitBase unit)
	{
		// The unit's world position is projected through the main camera to screen pixels and
		// truncated to ints for the tap command. The 0.2 s wait lets the panel that the tap opens
		// appear in the returned show text.
		Vector3 p = Camera.main.WorldToScreenPoint(unit.transform.position);
		return Run("tap " + (int)p.x + " " + (int)p.y, "wait 0.2", "show");
	}

	/// <summary>
	/// Matches on OrgID and on no team, so a mutant counts under its origin: ANGEL_D_M counts as
	/// ANGEL_D.
	/// </summary>
	static int Count(string org_id) { return UnitManager.instance.UnitList.Count(e => e.OrgID == org_id); }

	static int Friends { get { return UnitManager.instance.GetUnitCount(MFDefine.TEAM.FRIEND); } }

	/// <summary>
	/// Coins still lying on the field as ItemCoin objects. The sell tests add them to the balance,
	/// so a payout counts whether or not it has been picked up.
	/// </summary>
	static int DroppedCoins { get { return Object.FindObjectsOfType<ItemCoin>().Sum(e => e.Coin); } }

	/// <summary>
	/// Only active MixTouchGuide objects count, so a hint that exists but is hidden reads as none.
	/// </summary>
	static List<GameObject> MixHints { get { return Engine.SceneObjects().Where(g => g.name.StartsWith("MixTouchGuide") && g.activeInHierarchy).ToList(); } }

	static void NoErrors() { Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors)); }

	[Fact]
	public void J12_SummonsPayAndBringUnits()
	{
		StartNewPlayer();
		string low = Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 0.5", "show");
		// 110 starting coins minus 85 left means a low summon costs 25. The new friend makes 2 of
		// the 20 slots.
		Assert.Contains("Lb_Coin: 85", low);
		Assert.Contains("Lb_UnitCount: 2/20", low);
		// The friend that is not the main unit is the one just summoned, and a low summon gives it
		// grade 0.
		Assert.Equal(0, UnitManager.instance.UnitList.Single(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit).GradeLevel);

		// 85 + 35 = 120 coins. The balance then ends at 0, so the mid summon costs exactly 120.
		PlayerManager.GiveCoin(35);
		// The list is copied so that the new unit can be found afterwards as the one not in the
		// copy.
		List<UnitBase> before = UnitManager.instance.UnitList.ToList();
		string mid = Run("wait 0.2", "click UIContentMain(Clone)/Btn_BuyMidGrade", "wait 0.5", "show");
		Assert.Contains("Lb_Coin: 0", mid);
		Assert.Contains("Lb_UnitCount: 3/20", mid);
		// A mid summon gives a grade from 1 to 4.
		Assert.InRange(UnitManager.instance.UnitList.Single(e => e.Team == MFDefine.TEAM.FRIEND && !before.Contains(e)).GradeLevel, 1, 4);
		NoErrors();
	}

	[Fact]
	public void RandomPackBonusRaisesTheMidGrade()
	{
		StartNewPlayer();
		// A 20 percent random pack bonus with seed 1 must give at least one grade above 1 within
		// 50 draws.
		GlobalStatManager.instance.AddRandomPackPercent = 20;
		Random.InitState(1);
		Assert.Contains(Enumerable.Range(0, 50).Select(i => MFUnitUtil.GetRandomGrade()), g => g > 1);
	}

	[Fact]
	public void SummonButtonsNeedThePriceAndAFreeSlot()
	{
		StartNewPlayer();
		// 110 coins is 10 short of the 120 mid price, so the click is refused and the balance
		// stays 110.
		Assert.Equal("button Btn_BuyMidGrade is disabled", Run("click Btn_BuyMidGrade").Trim());
		Assert.Equal(110, PlayerManager.Coin);
		PlayerManager.GiveCoin(10);
		// After GiveCoin(10) the balance is 120 and the button prints without the disabled mark.
		Assert.Contains("[Btn_BuyMidGrade]\n", Run("wait 0.1", "show"));

		while (Friends < 20) Spawn("ELF_D", 0f, -3f);
		PlayerManager.GiveCoin(1000);
		string full = Run("wait 0.1", "show");
		Assert.Contains("Lb_UnitCount: 20/20", full);
		Assert.Contains("[Btn_BuyLowGrade] (disabled)", full);
		Assert.Contains("[Btn_BuyMidGrade] (disabled)", full);
		// A click on the disabled low button adds no unit.
		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 0.1");
		Assert.Equal(20, Friends);

		// ExtendSlotCount raises the cap from 20 to 30, which enables summoning again.
		PlayerManager.ExtendSlotCount();
		string extended = Run("wait 0.1", "show");
		Assert.Contains("Lb_UnitCount: 20/30", extended);
		Assert.Contains("[Btn_BuyLowGrade]\n", extended);
	}

	[Fact]
	public void J14_TutorialAsksForFiveFriendsThenIsSaved()
	{
		StartNewPlayer();
		// Closing help brings up the tutorial, and its own buy button is used. One buy takes 110
		// coins to 85.
		string first = Run("click UIContentHelp(Clone)/Btn_Close", "click UIContentTutorial(Clone)/Btn_BuyLowGrade", "wait 0.2", "show");
		Assert.Contains("Lb_GambleDesc: Spend all your coins on summons!", first);
		Assert.Contains("Lb_Coin: 85", first);

		// Three more buys make four at 25 coins each, 100 of the 110. Friends reach 5 with the one
		// unit present before the buys, and the tutorial closes itself.
		Run("click UIContentTutorial(Clone)/Btn_BuyLowGrade", "click UIContentTutorial(Clone)/Btn_BuyLowGrade", "click UIContentTutorial(Clone)/Btn_BuyLowGrade", "wait 0.5");
		Assert.Equal(5, Friends);
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.TUTORIAL).IsActivated());

		// Start reloads the game from its save. No tutorial after 6 s, and GAMBLE in
		// CheckedTutorials, show that it was saved as done.
		Start();
		Assert.DoesNotContain("UIContentTutorial", Run("wait 6", "show"));
		Assert.Contains(MFDefine.TUTORIAL_TYPE.GAMBLE, PlayerManager.PlayerAsset.CheckedTutorials);
		NoErrors();
	}

	[Fact]
	public void MixHintsNeedTenCoinsAndEndWithTheFirstMix()
	{
		StartBattle();
		// One elf has no partner, so there is no hint. The second matching elf brings two hints.
		Spawn("ELF_D", 2f, 0f);
		Assert.Empty(MixHints);
		UnitBase elf = Spawn("ELF_D", -2f, 0f);
		Assert.Equal(2, MixHints.Count);

		// Mixing the pair consumes it and marks ENABLE_MIX as checked, after which the hints are
		// gone.
		Tap(elf);
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 3");
		Assert.Empty(MixHints);
		Assert.Contains(MFDefine.TUTORIAL_TYPE.ENABLE_MIX, PlayerManager.PlayerAsset.CheckedTutorials);

		// With the check cleared, a Phoenix pair still shows no hint at 9 coins, one short of the
		// ten coins a hint needs.
		PlayerManager.PlayerAsset.CheckedTutorials.Clear();
		PlayerManager.PlayerAsset.m_Coin = 9;
		Spawn("PHOENIX_D", 2f, 1f);
		Spawn("PHOENIX_D", -2f, 1f);
		Assert.Empty(MixHints);
	}

	[Fact]
	public void J15_TapOnAFriendOpensItsInfo()
	{
		StartBattle();
		UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
		string info = Tap(elf);
		// Only the presence of each stat label is checked, not its value.
		Assert.Contains("Lb_UnitName: Elf Scout", info);
		Assert.Contains("Lb_GradeName: D", info);
		Assert.Contains("Lb_Hp: ", info);
		Assert.Contains("Lb_Dps: ", info);
		Assert.Contains("Lb_Critical: ", info);
		Assert.Contains("Lb_Evade: ", info);
		Assert.Contains("Lb_Trait_1: ", info);
		Assert.Contains("Lb_SkillDetail: ", Run("click Btn_Skill_Detail", "wait 0.2", "show"));
		NoErrors();
	}

	[Fact]
	public void EnemiesOpenNoInfoAndATapOnTheGroundClosesIt()
	{
		StartBattle();
		// Tapping MainEnemy opens nothing and MainHero opens the info panel. A tap at the screen
		// point 360, 100, where no unit stands, closes it.
		Tap(UnitManager.MainEnemy);
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO).IsActivated());
		Tap(UnitManager.MainHero);
		Assert.True(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO).IsActivated());
		Run("tap 360 100", "wait 0.2");
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO).IsActivated());
	}

	[Fact]
	public void J16_TapOnADeadFriendRevivesItForGradePlusOneJewels()
	{
		StartBattle();
		// ANGEL_C is grade 1, so revive costs 1 + 1 = 2 jewels. With only the one jewel given, Yes
		// is disabled and a click on it is refused.
		UnitBase angel = Spawn("ANGEL_C", 2.5f, 1f);
		angel.Dead();
		PlayerManager.GiveJewel(1);
		string revive = Tap(angel);
		Assert.Contains("Lb_UnitName: Angel", revive);
		Assert.Contains("Lb_Price: 2", revive);
		Assert.Contains("[Btn_Yes] (disabled)", revive);
		Assert.Equal("button UIContentRevive(Clone)/Btn_Yes is disabled", Run("click UIContentRevive(Clone)/Btn_Yes").Trim());

		// 2 more make 3 jewels. After No and a new tap, paying 2 leaves 1 jewel and the angel
		// alive.
		PlayerManager.GiveJewel(2);
		Run("click UIContentRevive(Clone)/Btn_No");
		Tap(angel);
		string after = Run("click UIContentRevive(Clone)/Btn_Yes", "wait 0.2", "show");
		Assert.False(angel.IsDead);
		Assert.Contains("Lb_Jewel: 1", after);
		NoErrors();
	}

	[Fact]
	public void J17_MixPullsTheMaterialsInAndSpawnsTheResult()
	{
		StartBattle();
		UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
		Spawn("ELF_D", -2.5f, 1f);
		string info = Tap(elf);
		// Lb_Mtrl_3 names the result, Elf Archer. Mixing takes in both ELF_D, leaves one ELF_C and
		// costs 10 coins, 110 to 100.
		Assert.Contains("Lb_Mtrl_3: Elf Archer", info);
		Assert.Contains("[Btn_Mix]\n", info);
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 3");
		Assert.Equal(0, Count("ELF_D"));
		Assert.Equal(1, Count("ELF_C"));
		Assert.Equal(100, PlayerManager.Coin);
		NoErrors();
	}

	[Fact]
	public void MixNeedsBothMaterialsTheCoinsAndTheUpgradeLevel()
	{
		StartBattle();
		UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
		// A lone elf lacks its second material.
		Assert.Contains("[Btn_Mix] (disabled)", Tap(elf));

		Spawn("ELF_D", -2.5f, 1f);
		// 9 coins is one under the mix price of 10. The panel is closed and tapped again so the
		// new state is read.
		PlayerManager.PlayerAsset.m_Coin = 9;
		Run("click UIContentUnitInfo(Clone)/Btn_Close");
		string poor = Tap(elf);
		Assert.Contains("[Btn_Mix] (disabled)", poor);
		Assert.Contains("Lb_Mix: Not enough coins", poor);

		PlayerManager.GiveCoin(100);
		// An ELF_C pair with coins to spare is still locked by Lb_Lock, since the upgrade levels
		// are left at their start. The archers stay at 2.
		UnitBase archer = Spawn("ELF_C", 2.5f, 3f);
		Spawn("ELF_C", -2.5f, 3f);
		Run("click UIContentUnitInfo(Clone)/Btn_Close");
		string locked = Tap(archer);
		Assert.Contains("[Btn_Mix] (disabled)", locked);
		Assert.Contains("Lb_Lock: ", locked);
		Assert.Equal(2, Count("ELF_C"));
	}

	[Fact]
	public void FullGradeFiveAndSixCapsLockTheMix()
	{
		StartBattle();
		// Stage 2, upgrade levels of 19 and 30000 coins meet the other conditions. The lock
		// therefore comes from the VOLTEX_SS and SUN_GOD_SSS already present, and clicks on the
		// disabled buttons change neither count.
		PlayerManager.PlayerAsset.m_MainStage = 2;
		PlayerManager.PlayerAsset.m_DpsUpgradeLevel = PlayerManager.PlayerAsset.m_HPUpgradeLevel = 19;
		PlayerManager.GiveCoin(30000);
		Spawn("VOLTEX_SS", 0f, 3f);
		Spawn("SUN_GOD_SSS", 0f, -4f);
		UnitBase angel = Spawn("ANGEL_S", 2.5f, 1f);
		Spawn("PHOENIX_S", -2.5f, 1f);
		UnitBase behemoth = Spawn("BEHEMOTH_SS", 2.5f, 3f);
		Assert.Contains("[Btn_Mix] (disabled)", Tap(angel));
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 2", "click UIContentUnitInfo(Clone)/Btn_Close");
		Assert.Contains("[Btn_Mix] (disabled)", Tap(behemoth));
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 2");
		Assert.Equal(1, Count("VOLTEX_SS"));
		Assert.Equal(1, Count("SUN_GOD_SSS"));
	}

	[Fact]
	public void MixRunsOnlyTheTappedUnitsRecipeAndMixedUnitsMixAgain()
	{
		StartBattle();
		UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
		Spawn("ELF_D", -2.5f, 1f);
		UnitBase imp = Spawn("DEVIL_D", 2.5f, 3f);
		Spawn("DEVIL_D", -2.5f, 3f);
		// The elf panel is opened and closed first. A mix from the Imp's panel must then use the
		// Imp recipe: the elves stay at 2 and one DEVIL_C appears.
		Tap(elf);
		Run("click UIContentUnitInfo(Clone)/Btn_Close");
		Tap(imp);
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 2");
		Assert.Equal(2, Count("ELF_D"));
		Assert.Equal(1, Count("DEVIL_C"));

		// Upgrade level 4 unlocks the next mix.
		PlayerManager.PlayerAsset.m_DpsUpgradeLevel = PlayerManager.PlayerAsset.m_HPUpgradeLevel = 4;
		UnitBase first = UnitManager.instance.UnitList.Find(e => e.OrgID == "DEVIL_C");
		// StartBattle's Imp and this one make a second DEVIL_C. A tap on the first DEVIL_C then
		// mixes the two into one DEVIL_B.
		Spawn("DEVIL_D", -2.5f, -4f);
		Tap(UnitManager.instance.UnitList.Find(e => e.OrgID == "DEVIL_D"));
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 2");
		Tap(first);
		Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 2");
		Assert.Equal(1, Count("DEVIL_B"));
		NoErrors();
	}

	[Fact]
	public void MixTurnsIntoTheMutantOnTheMutantRoll()
	{
		StartBattle();
		PlayerManager.GiveCoin(1000);
		// Seeds 0 to 99 are tried until a mix rolls ELF_C_M. The 1000 coins fund every try.
		for (int seed = 0; seed < 100 && !UnitManager.instance.UnitList.Exists(e => e.ID == "ELF_C_M"); seed++)
		{
			// Plain archers from earlier tries are removed, so each try starts from just the new
			// pair of elves.
			UnitManager.instance.UnitList.FindAll(e => e.ID == "ELF_C").ForEach(e => e.Remove());
			UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
			Spawn("ELF_D", -2.5f, 1f);
			Tap(elf);
			// The seed is set right before the mix, so each try rolls differently.
			Random.InitState(seed);
			Run("click UIContentUnitInfo(Clone)/Btn_Mix", "wait 1");
		}
		Assert.Equal(0, Count("ELF_D"));
		// The find is kept in PlayerMutants and announced in Lb_Guide.
		Assert.Contains(PlayerManager.PlayerAsset.PlayerMutants, e => e.MutantID == "ELF_C_M");
		Assert.Contains("Lb_Guide: New mutant found: Mutant Elf Archer!", Run("wait 0.5", "show"));
	}

	[Fact]
	public void InitializeAgainTakesTheNewGradeAndOrgID()
	{
		StartBattle();
		Unit unit = (Unit)Spawn("ELF_D", 2.5f, 1f);
		Assert.Equal("ELF_D", unit.OrgID);
		Assert.Equal(MFUnitUtil.GetGradeDps(0), unit.GradeDps);
		// Re-initializing with the ELF_C_M description at grade 1 must switch OrgID to ELF_C and
		// GradeDps to the grade 1 value.
		unit.Initialize(UnitManager.instance.GetUnitDescByID("ELF_C_M"), 1, MFDefine.TEAM.FRIEND);
		Assert.Equal("ELF_C", unit.OrgID);
		Assert.Equal(MFUnitUtil.GetGradeDps(1), unit.GradeDps);
	}

	[Fact]
	public void J18_SellRemovesTheUnitAndPays()
	{
		StartBattle();
		UnitBase angel = Spawn("ANGEL_C", 2.5f, 1f);
		int coin = PlayerManager.Coin;
		Tap(angel);
		// ANGEL_C asks for confirmation in a popup and pays 25.
		string confirm = Run("click UIContentUnitInfo(Clone)/Btn_Sell", "wait 0.2", "show");
		Assert.Contains("Lb_Message: ", confirm);
		Run("click UIContentPopupMessage(Clone)/Btn_Yes", "wait 1");
		Assert.Equal(0, Count("ANGEL_C"));
		Assert.Equal(coin + 25, PlayerManager.Coin + DroppedCoins);
		NoErrors();
	}

	[Fact]
	public void GradeZeroSellsAtOnceAndTwoLivingFriendsCannotSell()
	{
		StartBattle();
		UnitBase elf = Spawn("ELF_D", 2.5f, 1f);
		int coin = PlayerManager.Coin;
		Tap(elf);
		// A grade 0 elf sells for 10 with no popup.
		Run("click UIContentUnitInfo(Clone)/Btn_Sell", "wait 1");
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.POPUP_MESSAGE).IsActivated());
		Assert.Equal(0, Count("ELF_D"));
		Assert.Equal(coin + 10, PlayerManager.Coin + DroppedCoins);

		// With the Imp dead, only the Cherub and the main hero live, and neither can then be sold.
		UnitManager.instance.UnitList.Find(e => e.OrgID == "DEVIL_D").Dead();
		Run("wait 0.2");
		Assert.Contains("[Btn_Sell] (disabled)", Tap(UnitManager.instance.UnitList.Find(e => e.OrgID == "ANGEL_D")));
		Run("click UIContentUnitInfo(Clone)/Btn_Close");
		Assert.Contains("[Btn_Sell] (disabled)", Tap(UnitManager.MainHero));
	}

	[Fact]
	public void J19_HeroGradeUpgradePaysSoulStonesAndRespawnsTheHero()
	{
		StartBattle();
		string low = Tap(UnitManager.MainHero);
		// With no soul stones the hero upgrade is disabled.
		Assert.Contains("[Btn_HeroLevelup] (disabled)", low);
		Assert.Contains("Lb_HeroUpgrade: Not enough soul stones", low);
		Run("click UIContentUnitInfo(Clone)/Btn_Close", "wait 0.2");

		// The 2 stones given pay for grade 1 and leave 0. The old hero object is destroyed, which
		// Unity's == reports as null, and a new MainHero of grade 1 replaces it.
		PlayerManager.GiveSoulStone(2);
		UnitBase old_hero = UnitManager.MainHero;
		Tap(old_hero);
		string upgraded = Run("click Btn_HeroLevelup", "wait 0.5", "show");
		Assert.Contains("Lb_SoulStone: 0", upgraded);
		Assert.Equal(1, PlayerManager.PlayerAsset.HeroGrade);
		Assert.True(old_hero == null);
		Assert.Equal(1, UnitManager.MainHero.GradeLevel);
		NoErrors();
	}

	[Fact]
	public void J20_GuideBookOpensTheDetailOfACollectedUnit()
	{
		StartBattle();
		Spawn("ANGEL_C", 2.5f, 1f);
		Run("click Btn_GuideBook", "wait 0.5");
		UISprite[] icons = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.GUIDE_BOOK).GetComponentsInChildren<UISprite>();
		// Units never collected are tinted black, and their icon opens no detail. ANGEL_C, spawned
		// here, is white and opens its detail.
		Assert.Equal(Color.black, icons.First(s => s.spriteName == "icon_devil_c").color);
		Assert.Equal(Color.white, icons.First(s => s.spriteName == "icon_angel_c").color);

		icons.First(s => s.spriteName == "icon_devil_c").transform.parent.GetComponent<UIButton>().Click();
		Assert.False(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_DETAIL).IsActivated());
		icons.First(s => s.spriteName == "icon_angel_c").transform.parent.GetComponent<UIButton>().Click();
		string detail = Run("wait 0.5", "show");
		Assert.Contains("Lb_UnitName: Angel", detail);
		Assert.Contains("Lb_Grade: C", detail);
		Assert.Contains("Lb_Skill_1: ", detail);
		Assert.Contains("Lb_Mtrl_1: Cherub", detail);
		// Material 1 of the Angel is the Cherub, and Btn_Mtrl_1 opens the Cherub's own detail.
		Assert.Contains("Lb_UnitName: Cherub", Run("click Btn_Mtrl_1", "wait 0.2", "show"));
		NoErrors();
	}

	[Fact]
	public void J22_CollectionLevelsAMutantUpAndRespawnsItsUnits()
	{
		StartBattle();
		// Spawning ANGEL_D_M puts the mutant in the collection. Raising it to Lv2 costs 1 of the 5
		// stones and respawns every ANGEL_D-origin unit: the old Cherub object is gone and both
		// units are level 2.
		Spawn("ANGEL_D_M", 2.5f, 1f);
		UnitBase cherub = UnitManager.instance.UnitList.Find(e => e.OrgID == "ANGEL_D");
		PlayerManager.GiveSoulStone(5);
		string collection = Run("click Btn_Collection", "wait 0.5", "show");
		Assert.Contains("Lb_Name: Lv1 Mutant Cherub", collection);
		string upgraded = Run("click Btn_Levelup", "wait 0.5", "show");
		Assert.Contains("Lb_Name: Lv2 Mutant Cherub", upgraded);
		Assert.Contains("Lb_SoulStone: 4", upgraded);
		Assert.True(cherub == null);
		Assert.Equal(2, Count("ANGEL_D"));
		Assert.All(UnitManager.instance.UnitList.Where(e => e.OrgID == "ANGEL_D"), e => Assert.Equal(2, e.Level));
		NoErrors();
	}

	[Fact]
	public void MutantAboveLevelFiveKeepsItsProjectile()
	{
		StartBattle();
		Spawn("DRAGON_ELF_A", 2.5f, 1f);
		// The first spawn records the mutant, the level is set to 6, and the second spawn takes
		// level 6 and still has one emitter.
		PlayerManager.PlayerAsset.PlayerMutants.Find(e => e.MutantID == "DRAGON_ELF_A").MutantLevel = 6;
		UnitBase elf = Spawn("DRAGON_ELF_A", -2.5f, 1f);
		Assert.Equal(6, elf.Level);
		Assert.Equal(1, elf.EmitterCount);
	}

	[Fact]
	public void MutantLevelUpStopsWhenShortOfSoulStonesAndAtMax()
	{
		StartBattle();
		Spawn("ANGEL_D_M", 2.5f, 1f);
		// At level 9, 47 soul stones are short of the price for level 10.
		PlayerManager.PlayerAsset.PlayerMutants.Find(e => e.MutantID == "ANGEL_D_M").MutantLevel = 9;
		PlayerManager.GiveSoulStone(47);
		string short_of = Run("click Btn_Collection", "wait 0.5", "show");
		Assert.Contains("[Btn_Levelup] (disabled)", short_of);
		Assert.Contains("Lb_Upgrade: Not enough soul stones", short_of);

		PlayerManager.PlayerAsset.PlayerMutants.Find(e => e.MutantID == "ANGEL_D_M").MutantLevel = 10;
		PlayerManager.GiveSoulStone(1000);
		// Closing and reopening the collection makes it read level 10. The label shows MAX and the
		// button stays disabled despite 1000 more stones.
		string max = Run("click UIContentCollection(Clone)/Btn_Close", "click Btn_Collection", "wait 0.5", "show");
		Assert.Contains("Lb_Upgrade: MAX", max);
		Assert.Contains("[Btn_Levelup] (disabled)", max);
	}
}

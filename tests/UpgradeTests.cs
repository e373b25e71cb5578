/*
 * Checks coin upgrades, gem mixing and equipping, and player skills by driving the game with
 * scripted commands and reading the text that show returns. Most tests start in StartOnStage,
 * which sets the stage on a fresh save and makes two summons so that there are friends to gear and
 * heal. AddGems fills the inventory straight from MFJewel rows. Saved restarts the game so a test
 * can read what reached the save, and prices are checked as exact differences of
 * PlayerManager.Coin.
 */
using System.Globalization;
using System.Linq;
using GoogleFu;
using UnityEngine;
using Xunit;

/// <summary>J21 upgrades, J23-J25 gems, J26 player skills.</summary>
public class UpgradeTests : GameTest
{
	/// <summary>
	/// A trailing number after this path in a click picks the matching button: 1 is DPS, 2 is HP
	/// and 3 is the skill.
	/// </summary>
	const string UPGRADE = "UIContentUpgrade(Clone)/Btn_Upgrade";
	static PlayerManager.PlayerAssetInfo Asset { get { return PlayerManager.PlayerAsset; } }

	/// <summary>What the save holds: the game started again from it.</summary>
	PlayerManager.PlayerAssetInfo Saved()
	{
		// Start reloads the session, so tests call this only as their last step.
		Start();
		Run("wait 1");
		return Asset;
	}

	/// <summary>A new player whose save starts on the given stage, with two units summoned.</summary>
	void StartOnStage(int stage, int coin = 0)
	{
		Start();
		Run("wait 1");
		Asset.m_MainStage = Asset.m_MaxMainStage = stage;
		// Picks English, lets 5 s pass, closes help and makes two low summons. The coin argument
		// is given only after the summons have been paid.
		Run("click Btn_EN", "wait 5", "click Btn_Close", "click Btn_BuyLowGrade", "wait 1", "click Btn_BuyLowGrade", "wait 1");
		PlayerManager.GiveCoin(coin);
	}

	static void AddGems(string id, int count)
	{
		// Each loop adds one copy, so count copies become count entries in PlayerGems.
		for (int i = 0; i < count; i++) Asset.AddGem(MFJewel.Instance.GetRow(id));
	}

	/// <summary>The coins picked up from the field so far, as the coin mission counts them.</summary>
	static int PickedCoins() { return Asset.PlayerMissions.Find(e => e.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.AQUIRE_COIN_TOTAL_AMOUNT).Count; }

	/// <summary>
	/// Reads the player's level in the skill of that type.
	/// </summary>
	static int Skill(MFDefine.PLAYER_SKILL type) { return Asset.PlayerSkills.Find(e => e.SkillType == type).SkillLevel; }

	// ---- J21 ----

	[Fact]
	public void UpgradesRaiseDpsHpAndASkillForTheirCoins()
	{
		StartOnStage(6, 1000);
		int coin = PlayerManager.Coin;
		string before = Run("click UIContentMain(Clone)/Btn_Upgrade", "wait 1", "show");
		// Prices traced: DPS 20 then 26, HP 20, Crash 100, 166 in all. Two DPS levels give an
		// AddDpsRatio of 0.2, shown as +20%, and Crash level 2 strikes 15 times.
		Assert.Contains("Lb_CoinPrice: 20", before);

		string after = Run("click " + UPGRADE + " 1", "wait 1", "click " + UPGRADE + " 1", "wait 1",
			"click " + UPGRADE + " 2", "wait 1", "click " + UPGRADE + " 3", "wait 1", "show");
		Assert.Equal(2, Asset.m_DpsUpgradeLevel);
		Assert.Equal(1, Asset.m_HPUpgradeLevel);
		Assert.Equal(2, Skill(MFDefine.PLAYER_SKILL.CRASH));
		Assert.Equal(coin - 20 - 26 - 20 - 100, PlayerManager.Coin);
		Assert.Equal(0.2f, GlobalStatManager.instance.AddDpsRatio, 3);
		Assert.Contains("Lb_CurrentStat: DPS +20%", after);
		Assert.Contains("Lb_CurrentStat: HP +10%", after);
		Assert.Contains("Strikes the enemy for 15 times", after);
	}

	[Fact]
	public void UpgradeButtonsAreDisabledAtMaxBelowTheUnlockStageAndShortOfCoins()
	{
		StartOnStage(1);
		// A level equal to the row count is past the last priced DPS row.
		Asset.m_DpsUpgradeLevel = DpsUpgrade.Instance.Rows.Count;
		Asset.PlayerSkills.Find(e => e.SkillType == MFDefine.PLAYER_SKILL.GLOBAL_HEAL).SkillLevel = 5;
		// Using the balance minus 19 leaves exactly 19 coins.
		PlayerManager.UseCoin(PlayerManager.Coin - 19);
		string screen = Run("click UIContentMain(Clone)/Btn_Upgrade", "wait 1", "show");

		Assert.Contains("button " + UPGRADE + " is disabled", Run("click " + UPGRADE + " 1"));	// MAX
		Assert.Contains("button " + UPGRADE + " is disabled", Run("click " + UPGRADE + " 2"));	// 19 < 20 coins
		Assert.Contains("button " + UPGRADE + " is disabled", Run("click " + UPGRADE + " 3"));	// Crash opens at stage 6
		Assert.Contains("Lb_Stage: Opens at stage 6", screen);
		Assert.Equal(2, screen.Split('\n').Count(l => l.Contains("Lb_CoinPrice: MAX")));	// DPS and Global Heal

		// One more coin reaches the HP price of 20, and buying spends all of it.
		PlayerManager.GiveCoin(1);
		Run("wait 1", "click " + UPGRADE + " 2", "wait 1");
		Assert.Equal(1, Asset.m_HPUpgradeLevel);
		Assert.Equal(0, PlayerManager.Coin);
	}

	// ---- J23, J24 ----

	[Fact]
	public void GemMixingTurnsTwoMaterialsIntoAGemAndSaves()
	{
		// One stone and five light catalysts make the normal Life Gem GEM_HP_0 for 50 coins. Both
		// materials are used up, so a second mix is refused and the save holds only the new gem.
		StartOnStage(20, 100);
		AddGems("GEM_STONE", 1);
		AddGems("CATALYST_LIGHT", 5);
		int coin = PlayerManager.Coin;
		string list = Run("click UIContentMain(Clone)/Btn_Gem", "wait 1", "show");
		Assert.Contains("Lb_Mtrl_3: [Normal]Life Gem", list);
		Assert.Contains("Lb_Cnt_2: 5/5", list);

		Run("click UIContentMixGem(Clone)/Btn_Mix", "wait 1");
		Assert.Equal(1, Asset.GetGemCount(MFJewel.Instance.GetRow("GEM_HP_0")));
		Assert.DoesNotContain(Asset.PlayerGems, e => e.ID != "GEM_HP_0");
		Assert.Equal(coin - 50, PlayerManager.Coin);
		Assert.Contains("button UIContentMixGem(Clone)/Btn_Mix is disabled", Run("click UIContentMixGem(Clone)/Btn_Mix"));
		Assert.Equal(new[] { "GEM_HP_0" }, Saved().PlayerGems.Select(e => e.ID));
	}

	[Fact]
	public void GemMixNeedsBothMaterialCountsAndThePrice()
	{
		StartOnStage(20);
		// The balance is spent to zero, so the normal recipe fails on price alone.
		PlayerManager.UseCoin(PlayerManager.Coin);
		AddGems("GEM_STONE", 1);
		AddGems("CATALYST_LIGHT", 5);
		AddGems("GEM_DPS_0", 2);
		Asset.EquipGem(UnitManager.instance.UnitList[1].OrgID, "GEM_DPS_0");	// a worn gem is no material
		AddGems("CATALYST_LIGHT", 5);	// 10 are asked for beside 2 power gems: one is short
		string normal = Run("click UIContentMain(Clone)/Btn_Gem", "wait 1", "show");
		Assert.Contains("Lb_Mix: Not enough coins", normal);
		Assert.Contains("button UIContentMixGem(Clone)/Btn_Mix is disabled", Run("click UIContentMixGem(Clone)/Btn_Mix"));

		PlayerManager.GiveCoin(1000);
		// Tab_1 shows the magic recipe. Even with 1000 coins its mix button, the second under that
		// path, stays disabled and no GEM_DPS_1 is made.
		string magic = Run("click Tab_1", "wait 1", "show");
		Assert.Contains("Lb_Cnt_1: 1/2", magic);
		Assert.Contains("Lb_Cnt_2: 10/10", magic);
		Assert.Contains("button UIContentMixGem(Clone)/Btn_Mix is disabled", Run("click UIContentMixGem(Clone)/Btn_Mix 2"));
		Assert.Null(Asset.PlayerGems.Find(e => e.ID == "GEM_DPS_1"));
	}

	[Fact]
	public void GemDetailShowsTheRecipeAndFollowsAMaterial()
	{
		StartOnStage(20);
		string detail = Run("click UIContentMain(Clone)/Btn_Gem", "wait 1", "click UIContentMixGem(Clone)/Btn_Mtrl_3", "wait 1", "show");
		Assert.Contains("Lb_GemName: Life Gem", detail);
		Assert.Contains("Lb_GemDesc: Increases HP by 5%.", detail);
		Assert.Contains("Lb_Mtrl_1: Gem Stone", detail);
		Assert.Contains("Lb_Mtrl_2: Light Catalyst", detail);

		// Following Gem Stone from the Life Gem recipe shows Gem Stone itself, which lists no Gem
		// Stone material.
		string stone = Run("click UIContentGemDetail(Clone)/Btn_Mtrl_1", "wait 1", "show");
		Assert.Contains("Lb_GemName: Gem Stone", stone);
		Assert.DoesNotContain("Lb_Mtrl_1: Gem Stone", stone);
	}

	[Fact]
	public void JewelRowReadsItsRaceColumnAsItsValues()
	{
		// A hand-built row holds "1, 2" at index 10, the race column. Both reads return it with
		// the space after the comma removed.
		MFJewelRow row = new MFJewelRow("GEM_X", "X", "0", "Items/ItemGem", "x", "true", "0", "5", "", "", "1, 2", "1", "20");
		Assert.Equal("1,2", row.GetStringDataByIndex(10));
		Assert.Equal("1,2", row.GetStringData("race"));
	}

	// ---- J25 ----

	string TapUnit(UnitBase unit)
	{
		Vector3 p = unit.transform.position;
		// World points map to the screen at a fixed 100 pixels per unit around 360, 640, so a unit
		// at (2.5, 1) is tapped at 610, 740. InvariantCulture keeps the decimal separator a dot in
		// the command.
		return Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", 360 + 100 * p.x, 640 + 100 * p.y), "wait 1");
	}

	/// <summary>A player at stage 20 with a Life and a Power gem; the first friend is returned.</summary>
	UnitBase StartWithTwoGems()
	{
		StartOnStage(20);
		AddGems("GEM_HP_1", 1);
		AddGems("GEM_DPS_0", 1);
		// The main unit is skipped, so this is the first summoned friend.
		return UnitManager.instance.UnitList.First(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit);
	}

	[Fact]
	public void GemsAreEquippedUnequippedAndSoldFromUnitInfo()
	{
		UnitBase unit = StartWithTwoGems();
		double hp = unit.MaxHP;
		TapUnit(unit);
		string gems = Run("click Btn_OpenGem", "wait 2", "show");
		Assert.Contains("[Btn_CloseGem]", gems);
		Assert.Contains("Lb_GemName: Life Gem", gems);

		// GemGrid slot 1 holds GEM_HP_1, and wearing it raises MaxHP by 10 percent.
		string menu = Run("click GemGrid/Btn_Gem 1", "wait 1", "show");
		Assert.Contains("Lb_GemName: [Magic]Life Gem", menu);
		string worn = Run("click UIContentGemMenu(Clone)/Btn_Equip", "wait 1", "show");
		Assert.Contains("Lb_EquipGemName: Life Gem", worn);
		Assert.Equal(hp * 1.1, unit.MaxHP, 3);

		// Clicking the worn gem in Sub_Gem takes it off and restores MaxHP.
		Run("click Sub_Gem/Btn_Gem", "wait 1");
		Assert.Equal(hp, unit.MaxHP, 3);
		Assert.Null(Asset.GetEquipGem(unit.OrgID));

		int coin = PlayerManager.Coin;
		// No on the sell popup keeps both gems. Yes on slot 2, the Power Gem, pays 20, and the
		// save then keeps only GEM_HP_1.
		Run("click GemGrid/Btn_Gem 2", "wait 1", "click UIContentGemMenu(Clone)/Btn_Sell", "wait 1", "click UIContentPopupMessage(Clone)/Btn_No", "wait 1");
		Assert.Equal(2, Asset.PlayerGems.Count);
		string popup = Run("click GemGrid/Btn_Gem 2", "wait 1", "click UIContentGemMenu(Clone)/Btn_Sell", "wait 1", "show");
		Assert.Contains("Lb_Message: Sell [Normal]Power Gem for 20 Coin?", popup);
		Run("click UIContentPopupMessage(Clone)/Btn_Yes", "wait 1");
		Assert.Equal(coin + 20, PlayerManager.Coin);
		Assert.Equal(new[] { "GEM_HP_1" }, Asset.PlayerGems.Select(e => e.ID));
		Assert.Equal(new[] { "GEM_HP_1" }, Saved().PlayerGems.Select(e => e.ID));
	}

	[Fact]
	public void EquippingASecondGemFreesTheFirst()
	{
		UnitBase unit = StartWithTwoGems();
		double dps = unit.Total_Dps;
		TapUnit(unit);
		// Once the Life Gem is worn, slot 1 holds the Power Gem. Equipping it frees the Life Gem,
		// whose UnitOrgID becomes empty, and DPS ends 5 percent above its start.
		Run("click Btn_OpenGem", "wait 2", "click GemGrid/Btn_Gem 1", "wait 1", "click UIContentGemMenu(Clone)/Btn_Equip", "wait 1",
			"click GemGrid/Btn_Gem 1", "wait 1", "click UIContentGemMenu(Clone)/Btn_Equip", "wait 1");
		Assert.Equal("GEM_DPS_0", Asset.GetEquipGem(unit.OrgID).ID);
		Assert.Equal(string.Empty, Asset.PlayerGems.Find(e => e.ID == "GEM_HP_1").UnitOrgID);
		Assert.Equal(dps * 1.05, unit.Total_Dps, 3);
	}

	/// <summary>The gem picker, which no screen opens, built with the children its InitMapping looks up.</summary>
	static void OpenGemPicker(UnitBase unit)
	{
		GameObject root = new GameObject("UIContentEquipGem");
		root.SetActive(false);
		// Children whose names start with Lb get UILabel, Icon gets UISprite and Btn gets
		// UIButton; the rest get UIScrollView. Grid then goes under Scroll View.
		foreach (string name in new[] { "Lb_Name", "Lb_SelectGuide", "Lb_Equip", "Lb_UnEquip", "Lb_Desc", "Icon_EquipGem", "Btn_Equip", "Btn_UnEquip", "Btn_Close", "Scroll View" })
			new GameObject(name, name.StartsWith("Lb") ? typeof(UILabel) : name.StartsWith("Icon") ? typeof(UISprite) : name.StartsWith("Btn") ? typeof(UIButton) : typeof(UIScrollView)).transform.parent = root.transform;
		new GameObject("Grid", typeof(UIGrid)).transform.parent = root.transform.Find("Scroll View");
		root.AddComponent<UIContentEquipGem>().InitMapping(MFDefine.UI_CONTENT_TYPE.NONE);
		root.GetComponent<UIContentEquipGem>().Open(unit);
	}

	[Fact]
	public void GemPickerShowsTheSelectedGemEquipsAndUnequipsIt()
	{
		UnitBase unit = StartWithTwoGems();
		AddGems("GEM_HP_1", 1);
		// A second GEM_HP_1 is worn by MainHero. The picker still offers the free copy, and
		// equipping it leaves both units wearing GEM_HP_1.
		Asset.EquipGem(UnitManager.MainHero.OrgID, "GEM_HP_1");
		OpenGemPicker(unit);
		string picked = Run("click UIContentEquipGem/Btn_Gem 1", "show");
		Assert.Contains("Lb_Name: Life Gem", picked);
		Assert.DoesNotContain("[Btn_Equip] (disabled)", picked);
		Run("click UIContentEquipGem/Btn_Equip", "wait 1");
		Assert.Equal("GEM_HP_1", Asset.GetEquipGem(unit.OrgID).ID);
		Assert.Equal("GEM_HP_1", Asset.GetEquipGem(UnitManager.MainHero.OrgID).ID);

		OpenGemPicker(unit);
		// Unequipping clears the unit's gem and leaves the UnEquip button disabled.
		Assert.Contains("[Btn_UnEquip] (disabled)", Run("click UIContentEquipGem/Btn_UnEquip", "show"));
		Assert.Null(Asset.GetEquipGem(unit.OrgID));
	}

	[Fact]
	public void GemsStayClosedBeforeStage20()
	{
		// At stage 19 IsGemOpened is false, the main screen has no gem button and unit info opens
		// without Btn_OpenGem.
		StartOnStage(19);
		Assert.False(Asset.IsGemOpened);
		Assert.StartsWith("no button", Run("click UIContentMain(Clone)/Btn_Gem"));
		string info = TapUnit(UnitManager.instance.UnitList.First(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit)) + Run("show");
		Assert.Contains("Lb_UnitName", info);
		Assert.DoesNotContain("[Btn_OpenGem]", info);
	}

	// ---- J26 ----

	[Fact]
	public void EachPlayerSkillIsPaidStartsItsCooldownAndActsOnTheField()
	{
		// Stage 5 with 1000 coins and 10 jewels lets each skill type from 0 to 6 be bought at
		// level 1.
		StartOnStage(5, 1000);
		PlayerManager.GiveJewel(10);
		// The component each skill puts on a friend, indexed by skill type. Index 4 has none and
		// is checked by its heal instead.
		string[] components = { "SkillCoinBooster", "SkillCrash", "SkillCriticalBooster", "SkillDefenceBooster", null, "SkillSpeedBooster", "SkillUnBeatable" };
		UnitBase hurt = UnitManager.instance.UnitList.First(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit);
		for (int i = 0; i < 7; i++)
		{
			MFSkillPlayerRow row = MFSkillPlayer.Instance.Rows.Find(e => e._skilltype == i && e._level == 1);
			int coin = PlayerManager.Coin, jewel = PlayerManager.Jewel, picked = PickedCoins();
			// The friend is set to half HP before every skill, so the heal at index 4 shows.
			hurt.HP = hurt.MaxHP / 2;
			Run("click Btn_Skill" + i, "wait 0.2");
			// Price type 0 costs nothing and opens no popup; 1 charges coins and 2 charges jewels.
			if (row._usepricetype != 0)
			{
				Assert.Contains("Lb_Message: Pay " + row._usepriceamount, Run("show"));
				Run("click UIContentPopupMessage(Clone)/Btn_Yes");
			}
			Run("wait 1");
			// Coins picked up during the wait are taken back out through the coin mission count,
			// so only the skill price remains in the difference.
			Assert.Equal(coin - (row._usepricetype == 1 ? row._usepriceamount : 0), PlayerManager.Coin - (PickedCoins() - picked));
			Assert.Equal(jewel - (row._usepricetype == 2 ? row._usepriceamount : 0), PlayerManager.Jewel);
			// About 1.2 s after the click, the cooldown has fallen at most 2 s below the row's
			// delay.
			Assert.InRange(Asset.PlayerSkills.Find(e => (int)e.SkillType == i).RemainTime, row._delay - 2, row._delay);
			Assert.Contains("button Btn_Skill" + i + " is disabled", Run("click Btn_Skill" + i));
			if (components[i] == null)
				Assert.True(hurt.HP >= hurt.MaxHP * 0.75);	// healed by 30%
			else
				Assert.Contains(UnitManager.instance.UnitList, u => u.Team == MFDefine.TEAM.FRIEND && u.gameObject.GetComponent(components[i]) != null);
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SkillsWaitForTheirStageTheirPriceAndTheirCooldown()
	{
		StartOnStage(1);
		// The balance is left at 99 on stage 1.
		PlayerManager.UseCoin(PlayerManager.Coin - 99);
		Assert.Contains("button Btn_Skill2 is disabled", Run("click Btn_Skill2"));	// opens at stage 2
		Assert.Contains("button Btn_Skill3 is disabled", Run("click Btn_Skill3"));	// 99 < 100 coins

		// Declining Btn_Skill4's popup spends nothing and starts no Global Heal cooldown.
		Run("click Btn_Skill4", "wait 0.2", "click UIContentPopupMessage(Clone)/Btn_No", "wait 1");
		Assert.Equal(99, PlayerManager.Coin);
		Assert.Equal(0f, Asset.PlayerSkills.Find(e => e.SkillType == MFDefine.PLAYER_SKILL.GLOBAL_HEAL).RemainTime);

		// Skill 1 is still cooling 27 s after use. After 37 s the click goes through and prints
		// nothing.
		Run("click Btn_Skill1", "wait 1");
		Assert.Contains("button Btn_Skill1 is disabled", Run("wait 26", "click Btn_Skill1"));
		Assert.Equal(string.Empty, Run("wait 10", "click Btn_Skill1").Trim());	// 30 s of battle later
	}
}

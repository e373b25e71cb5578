using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J4, J6-J11, J13, J27, J31, J32 and the unit skills: the battle from its start to the end of the
/// game. To reach a stage quickly a test sets PlayerAsset.m_MainStage/m_SubStage before the first
/// summon, or gives coins; each says so.
/// </summary>
public class BattleTests : GameTest
{
	static GameManager.GAME_STATE State { get { return GameManager.instance.GameState; } }
	static PlayerManager.PlayerAssetInfo Asset { get { return PlayerManager.PlayerAsset; } }
	static List<UnitBase> Friends { get { return UnitManager.instance.UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit).ToList(); } }
	static bool IsOpen(MFDefine.UI_CONTENT_TYPE type) { return UiForm.GetUI(type).IsActivated(); }
	/// <summary>The screen pixel of a world point, as the host's touch commands take it.</summary>
	static string At(Vector3 p) { Vector3 s = Camera.main.WorldToScreenPoint(p); return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F0} {1:F0}", s.x, s.y); }

	/// <summary>A new player at the given stage (set before the first summon) who summons low-grade units.</summary>
	void StartBattle(int stage = 1, int sub_stage = 1, int summons = 1)
	{
		StartNewPlayer();
		Asset.m_MainStage = stage;
		Asset.m_SubStage = sub_stage;
		PlayerManager.GiveCoin(25 * summons);
		for (int i = 0; i < summons; i++) Run("click UIContentMain(Clone)/Btn_BuyLowGrade");
	}

	bool RunUntil(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.5f) Run("wait 0.5");
		return done();
	}

	void Fail()
	{
		Assert.True(RunUntil(() => State == GameManager.GAME_STATE.FAIL_STAGE, 60));
	}

	[Fact]
	public void J4_TheFirstSummonStartsTheBattleAndARestartResumesIt()
	{
		StartNewPlayer();
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, State);
		Assert.NotNull(UnitManager.MainHero);
		Run("click UIContentMain(Clone)/Btn_BuyLowGrade", "click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 2");
		Assert.Equal(GameManager.GAME_STATE.BATTLE, State);
		Assert.Contains("Lb_RemainTime:", Run("show"));
		List<Vector3> before = Friends.Select(e => e.transform.position).ToList();

		Start();
		string shown = Run("wait 6", "show");
		Assert.Equal(GameManager.GAME_STATE.BATTLE, State);
		Assert.Contains("Lb_UnitCount: 3/", shown);
		Assert.Equal(before.Count, Friends.Count);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ASecondUnitManagerLeavesTheLiveOneInPlace()
	{
		StartNewPlayer();
		UnitManager live = UnitManager.instance;
		new GameObject("UnitManager", typeof(UnitManager));
		Run("wait 0.5", "click UIContentMain(Clone)/Btn_BuyLowGrade", "wait 0.5");
		Assert.Same(live, UnitManager.instance);
		Assert.Single(Friends);
	}

	[Fact]
	public void J6_SubStagesFollowEachOtherUpToTheBossOnSubStage30()
	{
		// Sub-stage 28 is set before the first summon; coins for five summons are given.
		StartBattle(1, 28, 5);
		Assert.Contains("Lb_MainStage: 28", Run("show"));
		Assert.False(StageManager.CurrentStageInfo.IsBoss);
		Assert.True(RunUntil(() => Asset.m_SubStage == 30, 60));
		string shown = Run("wait 1", "show");
		Assert.Contains("Lb_MainStage: 30", shown);
		Assert.True(StageManager.CurrentStageInfo.IsBoss);
		Assert.Equal(StageManager.CurrentStageInfo.Row._bossid, UnitManager.MainEnemy.Description.UnitDataRow._id);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void J7_BeatingTheBossScattersCoinsAndNextStageLoadsTheNextStage()
	{
		// The boss of stage 1 is set before the first summon; coins for five summons are given.
		StartBattle(1, 30, 5);
		int coin = Asset.m_Coin;
		Assert.True(RunUntil(() => IsOpen(MFDefine.UI_CONTENT_TYPE.NEXT_STAGE), 60));
		Assert.Contains(ItemBase.ItemList, e => e is ItemCoin);
		Assert.Contains("[Btn_NextStage]", Run("show"));

		Run("click Btn_NextStage");
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.LOADING));
		string shown = Run("wait 5", "show");
		Assert.Contains("stage: Stage 2", shown);
		Assert.Contains("Lb_MainStage: 1", shown);
		Assert.Equal(GameManager.GAME_STATE.BATTLE, State);
		Assert.True(RunUntil(() => Asset.m_Coin > coin, 30));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void J8_RunningOutOfTimeFailsTheStageWithScoreAndRewards()
	{
		// Stage 10 is set before the first summon: one low-grade unit cannot beat it in time.
		StartBattle(10);
		Fail();
		int coins = Friends.Where(e => e.FinalRewardPriceType == MFDefine.PRICE_TYPE.GOLD).Sum(e => e.FinalRewardAmount);
		string shown = Run("show");
		Assert.Contains("Lb_Score: " + ((Asset.m_MainStage - 1) * 30 + Asset.m_SubStage), shown);
		Assert.Contains("Lb_Reward_Coin: " + coins, shown);
		Assert.Contains("[Btn_Continue]", shown);
	}

	[Fact]
	public void J8_TheStageFailsWhenNoLivingFriendIsLeft()
	{
		StartBattle();
		Friends.ForEach(e => e.HP = 0);
		Run("wait 1");
		Assert.Equal(GameManager.GAME_STATE.FAIL_STAGE, State);
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.FAIL));
	}

	[Fact]
	public void J9_ContinueRetriesThreeStagesBackInHellModeForHalfTheCoins()
	{
		// Stage 10 is set before the first summon.
		StartBattle(10);
		Fail();
		Run("click Btn_Continue", "wait 1");
		Assert.False(IsOpen(MFDefine.UI_CONTENT_TYPE.FAIL));
		Assert.Equal(GameManager.GAME_STATE.BATTLE, State);
		Assert.True(Asset.m_IsHellMode);
		Assert.Equal(7, Asset.m_MainStage);
		Assert.Equal(1, Asset.m_SubStage);
		Assert.True(BackgroundManager.instance.HellStage.activeSelf);
		Assert.All(Friends, e => Assert.True(e.IsFullHP));

		// The enemy's HP is cut to 1. Stage 7 pays 38 coins a sub-stage; hell mode halves it.
		ItemBase.RemoveAll();
		int coin = Asset.m_Coin;
		UnitManager.MainEnemy.HP = 1;
		Run("wait 3");
		Assert.Equal(19, Asset.m_Coin - coin + ItemBase.ItemList.OfType<ItemCoin>().Sum(e => e.Coin));
	}

	[Fact]
	public void J9_ARetryNeverGoesBelowStage1()
	{
		// Stage 2 is set before the first summon.
		StartBattle(2);
		Friends.ForEach(e => e.HP = 0);
		Run("wait 1");
		Run("click Btn_Continue", "wait 1");
		Assert.Equal(1, Asset.m_MainStage);
		Assert.True(Asset.m_IsHellMode);
	}

	[Fact]
	public void J10_GiveUpAsksFirstThenResetsWithTheRewards()
	{
		// Stage 10 is set before the first summon.
		StartBattle(10);
		Fail();
		int reward = Friends.Where(e => e.FinalRewardPriceType == MFDefine.PRICE_TYPE.GOLD).Sum(e => e.FinalRewardAmount);
		Run("click Btn_Quit");
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.POPUP_MESSAGE));
		Run("click Btn_No");
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.FAIL));
		Assert.Equal(10, Asset.m_MainStage);

		Run("click Btn_Quit", "click Btn_Yes", "wait 2");
		Assert.False(IsOpen(MFDefine.UI_CONTENT_TYPE.FAIL));
		Assert.Equal(110 + reward, Asset.m_Coin);
		Assert.Equal(1, Asset.m_MainStage);
		Assert.Equal(1, Asset.m_SubStage);
		Assert.Empty(Friends);
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, State);
		Assert.Contains("Lb_Coin: " + (110 + reward), Run("show"));
	}

	[Fact]
	public void J11_KarmaFromStage30PaysTheRewardsAndStartsOver()
	{
		// Stage 30 is set before the first summon.
		StartBattle(30);
		Assert.Contains("[Btn_Karma]", Run("show"));
		Run("click Btn_Karma");
		string shown = Run("show");
		Assert.Contains("[Btn_Giveup_OK]", shown);
		int coin = Friends.Sum(e => e.FinalRewardAmount) * 2 + StageManager.CurrentStageInfo.Row._karmarewardcoin;
		Assert.Contains("Lb_Reward_Coin: " + coin.ToString("N0"), shown);

		Run("click Btn_Giveup_OK", "click Btn_Yes");
		Assert.Equal(coin, Asset.m_Coin);
		Assert.Equal(1, Asset.m_MainStage);
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.LOADING));
		Run("wait 5");
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, State);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void J11_BeatingTheLastStageEndsTheGameAndPaysOnce()
	{
		// The boss of the last stage is set before the first summon, and its HP is cut to 1.
		StartBattle(StageManager.instance.TotalStageCount, 30);
		UnitManager.MainEnemy.HP = 1;
		Assert.True(RunUntil(() => IsOpen(MFDefine.UI_CONTENT_TYPE.SUCCESS), 20));
		Assert.Equal(GameManager.GAME_STATE.SUCCESS_GAME, State);
		Assert.Contains("[Btn_OK]", Run("show"));

		Run("click Btn_OK");
		Assert.Equal(StageManager.instance.TotalStageCount, Asset.m_MainStage);
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.POPUP_MESSAGE));
		Run("click Btn_Yes");
		Assert.True(Asset.m_Coin >= 110);
		Assert.Equal(1, Asset.PlayerMissions.Find(e => e.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.KARMA_COUNT).Count);
		Run("wait 5");
		Assert.Equal(1, Asset.m_MainStage);
		Assert.Equal(GameManager.GAME_STATE.READY_FOR_BATTLE, State);
	}

	[Fact]
	public void J13_TapOpensUnitInfoDragMovesAndHoldGrabsTheRace()
	{
		StartBattle(1, 1, 3);
		UnitBase unit = Friends[0];
		Run("tap " + At(unit.transform.position));
		Assert.True(IsOpen(MFDefine.UI_CONTENT_TYPE.UNIT_INFO));
		Run("tap 700 1200");
		Assert.False(IsOpen(MFDefine.UI_CONTENT_TYPE.UNIT_INFO));

		Run("drag " + At(unit.transform.position) + " 600 400");
		Assert.True(Vector3.Distance(unit.transform.position, new Vector3(2.4f, -2.4f)) < 1f);

		// Two units of one race: a hold of 0.7 s grabs both.
		UnitBase other = UnitManager.instance.SpawnUnit(unit.Description.UnitDataRow._id, MFDefine.TEAM.FRIEND);
		Input.Press(Camera.main.WorldToScreenPoint(unit.transform.position));
		Engine.Run(1f);
		Assert.True(GameManager.instance.IsMultiUnitSelected);
		Input.Release();
		Engine.Tick();
		Assert.False(GameManager.instance.IsMultiUnitSelected);
	}

	[Fact]
	public void J13_NothingIsGrabbedWhileTheStageHasFailed()
	{
		// Stage 10 is set before the first summon.
		StartBattle(10);
		Fail();
		UnitBase unit = Friends[0];
		Input.Press(Camera.main.WorldToScreenPoint(unit.transform.position));
		Engine.Tick();
		Assert.Null(GameManager.instance.SelectedUnit);
		Input.Release();
		Engine.Tick();
		Assert.False(IsOpen(MFDefine.UI_CONTENT_TYPE.UNIT_INFO));
	}

	[Fact]
	public void AStunnedTakenOrHiddenUnitCannotBeCaptured()
	{
		StartBattle();
		UnitBase unit = Friends[0];
		Assert.True(unit.IsEnableCapture);
		foreach (UnitBase.STATUS status in new[] { UnitBase.STATUS.STUN, UnitBase.STATUS.TAKEN, UnitBase.STATUS.HIDE })
		{
			unit.AddUnitStatus(status);
			Assert.False(unit.IsEnableCapture);
			unit.RemoveUnitState(status);
		}
	}

	[Fact]
	public void J27_TappingDroppedItemsPicksThemUp()
	{
		// Stage 20 is set before the first summon, so gems can drop.
		StartBattle(20);
		Vector3 point = new Vector3(-3f, 5.5f);
		int coin = Asset.m_Coin, soul = Asset.m_SoulStone, gems = Asset.PlayerGems.Count;
		StageManager.instance.SpreadCoinReward(1, point);
		StageManager.instance.SpreadSoulStoneReward(1, point + Vector3.right * 2f);
		StageManager.instance.SpreadGemReward(GoogleFu.MFJewel.Instance.Rows[0]._id, 1, point + Vector3.right * 4f);
		StageManager.instance.SpawnRandomInstantSkill();
		Engine.Tick();
		foreach (ItemBase item in ItemBase.ItemList.ToList()) Run("tap " + At(item.transform.position));

		Assert.Equal(coin + 1, Asset.m_Coin);
		Assert.Equal(soul + 1, Asset.m_SoulStone);
		Assert.Equal(gems + 1, Asset.PlayerGems.Count);
		Assert.Contains(Friends, e => e.GetComponent<SkillSpeedBooster>() != null || e.GetComponent<SkillDefenceBooster>() != null || e.GetComponent<SkillCriticalBooster>() != null);
		Assert.Empty(ItemBase.ItemList);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void J31_StageTalkChatterAndBossTalkShowBalloons()
	{
		StartBattle(1, 1, 3);
		var seen = new HashSet<string>();
		for (int i = 0; i < 70; i++)
		{
			foreach (string line in Run("wait 0.5", "show").Split('\n').Where(l => l.StartsWith("  LbMessage: "))) seen.Add(line.Substring(13));
			if (i == 0) Asset.m_SubStage = 29; // jumps to the boss once the stage talk has started
		}
		Assert.Contains("Monsters ahead! Summon your units!", seen);
		Assert.Contains("Nobody gets past me!", seen);
		Assert.Contains(MFUtil.Translation("TALK_BOSS"), seen);
		Assert.Contains(seen, s => Friends.Any(f => f.Description.UnitDataRow._randommessage.Select(m => MFUtil.Translation(m)).Contains(s)));
	}

	[Fact]
	public void J32_AnUpgradeRaisesTheDpsOfEveryFriend()
	{
		StartBattle(1, 1, 2);
		PlayerManager.GiveCoin(1000);
		double dps = Friends[0].Total_Dps;
		Run("click UIContentMain(Clone)/Btn_Upgrade", "click Grid/Btn_Upgrade");
		Assert.True(GlobalStatManager.instance.AddDpsRatio > 0f);
		Assert.True(Friends[0].Total_Dps > dps);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EverySkillOfTheUnitTablesFiresInBattle()
	{
		// The boss of stage 16, whose half HP casts CAPTURE, is set before the first summon; one unit
		// holding each friend skill of the level tables is spawned beside the summons.
		StartBattle(16, 30);
		var skills = new HashSet<string>();
		foreach (GoogleFu.MFUnitLevelRow row in GoogleFu.MFUnitLevel.Instance.Rows.Where(e => e._level == 1))
			foreach (string skill in row._skills)
				if (skills.Add(skill.Split(',')[0]))
					UnitManager.instance.SpawnUnit(GoogleFu.MFUnit.Instance.Rows.First(e => e._orgid == row._unitid)._id, MFDefine.TEAM.FRIEND);
		Assert.True(skills.Count > 20);
		Run("wait 60");
		Assert.True(Asset.m_MainStage > 16);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RegenerationAndPoisonGiveTheirTotalInTickCountTicks()
	{
		// A copy raises no spawn event, so no battle starts and no enemy shoots; its own restore
		// first runs a second after it is spawned.
		StartNewPlayer();
		UnitBase unit = UnitManager.instance.SpawnCopyUnit("ELF_D", 1, MFDefine.TEAM.FRIEND, 10f);
		double max = unit.MaxHP;
		unit.HP = max * 0.1;
		unit.SetRegenerate(0.2f, max * 0.4, 4);
		Run("wait 0.4");
		Assert.Equal(max * 0.5, unit.HP, 3);
		// Poison hurts only in battle mode, which GameManager's Update would turn off again here.
		GameManager.instance.enabled = false;
		GameManager.instance.IsBattleMode = true;
		unit.SetPoison(0.2f, max * 0.2, 4);
		Run("wait 0.4");
		Assert.Equal(max * 0.3, unit.HP, 3);
	}

	/// <summary>A friend's bullet, fired from its first emitter.</summary>
	static BulletBase Fire(UnitBase unit)
	{
		EmitterBase emitter = unit.LogicEmitters[0];
		BulletBase bullet = ResourceLoader.QuickInstantiate(emitter._bulletpath).GetComponent<BulletBase>();
		bullet.Initialize(unit, unit.transform, emitter, 0f, 0f);
		return bullet;
	}

	[Fact]
	public void ABulletRemovedBeforeItsScreenSideRemovalIsNotRemovedAgainWhenReused()
	{
		StartBattle();
		BulletBase bullet = Fire(Friends[0]);
		bullet.SendMessage("OnHitWithScreenSide");
		bullet.Remove();
		Engine.Tick();
		Assert.Same(bullet, Fire(Friends[0]));
		Run("wait 0.3");
		Assert.True(bullet.gameObject.activeSelf);
	}

	[Fact]
	public void AReflectedBulletFliesItsFullLifeTimeWhenReused()
	{
		StartBattle();
		BulletBase bullet = Fire(Friends[0]);
		float life_time = bullet.LifeTime;
		bullet.SendMessage("Reflection");
		bullet.Remove();
		Engine.Tick();
		Assert.Same(bullet, Fire(Friends[0]));
		Assert.Equal(life_time, bullet.LifeTime);
	}

	[Fact]
	public void APushDecaysInsteadOfGrowing()
	{
		StartBattle();
		MovementBase move = Friends[0].LogicTranslation;
		move.AddForce(Vector3.right * 3f);
		Run("wait 1");
		Assert.InRange(move.GetForce().magnitude, 0.01f, 3f);
	}

	[Fact]
	public void ASkillsRemainingTimeFallsWithTheBattleTime()
	{
		StartBattle();
		Unit unit = (Unit)Friends[0];
		SkillSlowTime skill = unit.gameObject.AddComponent<SkillSlowTime>();
		skill.Initialize(unit, GoogleFu.MFSkillTimeSlow.Instance, 1);
		float remain = skill.RemainTime();
		Assert.True(remain > 6f);
		Run("wait 4.1");
		Assert.InRange(skill.RemainTime(), remain - 4.1f, remain);
	}

	[Fact]
	public void RemovingAUnitWhoseSlowIsNotActiveKeepsAnotherSlow()
	{
		StartBattle(1, 1, 2);
		var time_scale = typeof(StageManager).GetField("TimeScale", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		Unit unit = (Unit)Friends[0];
		SkillSlowTime skill = unit.gameObject.AddComponent<SkillSlowTime>();
		skill.Initialize(unit, GoogleFu.MFSkillTimeSlow.Instance, 1);
		unit.LogicSkills.Add(skill);
		StageManager.instance.AddTimeScale(-0.3f);
		unit.Remove();
		Engine.Tick();
		Assert.Equal(0.7f, (float)time_scale.GetValue(StageManager.instance), 3);
	}

	[Fact]
	public void AWaterCannonOfALevelWithoutARowLeavesNoEmitter()
	{
		StartBattle();
		Unit unit = (Unit)Friends[0];
		int emitters = unit.GetComponentsInChildren<EmitterBase>().Length;
		unit.AttachInstanceSkillComponent("WATER_CONNON", 99, false);
		Engine.Tick();
		Assert.Equal(emitters, unit.GetComponentsInChildren<EmitterBase>().Length);
	}

	[Fact]
	public void ASecondGroupBuffDuringAVolleyFiresAtAllItsTargets()
	{
		StartBattle(1, 1, 3);
		GroupHealEmitter emitter = (GroupHealEmitter)Friends[0].CreateEmitterComponent("HEAL");
		emitter.IsEnableUpdate = false;
		emitter.FireGroupBuff(3, 0.5f, MFDefine.SKILLS.HEAL, 1, Friends);
		Run("wait 0.6");
		List<UnitBase> second = Friends;
		emitter.FireGroupBuff(3, 0.5f, MFDefine.SKILLS.HEAL, 1, second);
		Run("wait 2");
		Assert.Empty(second);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ADiveAttackWhoseEnemyIsRemovedReturnsTheUnitToNormal()
	{
		StartBattle();
		Unit unit = (Unit)Friends[0];
		unit.AttachInstanceSkillComponent("ASSERT", 1);
		Assert.True(RunUntil(() => !unit.EnablePicking, 5));
		// Removed and cleared, as UnitManager.RemoveAll does.
		UnitManager.MainEnemy.Remove();
		UnitManager.MainEnemy = null;
		Run("wait 4");
		Assert.Empty(Engine.Errors);
		Assert.True(unit.EnablePicking);
		Assert.True(unit.UnitCollider.enabled);
		Assert.False(unit.GetComponent<Rigidbody2D>().isKinematic);
	}
}

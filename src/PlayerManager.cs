using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GoogleFu;

/// <summary>
/// The player's save: currencies, stage, upgrades, units on the field, gems, missions and flags,
/// loaded and saved through MFFileUtil. Lives across scenes.
/// </summary>
public class PlayerManager : MonoBehaviour
{
	public const string MAIN_FILE = "_player_asset_info.xml";
	public const string BACKUP_FILE = "_player_asset_info_backup.xml";
	const int BASE_SLOT_COUNT = 20;
	const int EXTENDED_SLOT_COUNT = 10;

	public static PlayerManager instance;
	public static PlayerAssetInfo PlayerAsset;

	[Serializable]
	public class UnitInfo
	{
		public string UnitID;
		public double HP;
		public Vector3 Position;
	}

	[Serializable]
	public class PlayerMutant
	{
		public string MutantID;
		public int MutantLevel;

		public PlayerMutant() { }
		public PlayerMutant(string mutant_id, int level)
		{
			MutantID = mutant_id;
			MutantLevel = level;
		}
	}

	[Serializable]
	public class PlayerSkill
	{
		public MFDefine.PLAYER_SKILL SkillType;
		public int SkillLevel = 1;
		public float RemainTime;
	}

	/// <summary>
	/// One gem the player owns; UnitOrgID names the unit kind it is equipped on, empty when free.
	/// Its effect by _jeweltype: 0 HP, 1 DPS, 2 evade (ratios of _gemvalue percent), 3 ignore damage,
	/// 4 speed (ratio), 5 critical damage (percents).
	/// </summary>
	[Serializable]
	public class PlayerGem
	{
		public string ID;
		public string UnitOrgID = string.Empty;
		[NonSerialized] MFJewelRow m_Description;

		[XmlIgnore]
		public MFJewelRow Description
		{
			get
			{
				if (m_Description == null) RefreshDescription();
				return m_Description;
			}
		}

		public void RefreshDescription() { m_Description = MFJewel.Instance.GetRow(ID); }

		float Value(int jewel_type) { return Description != null && Description._jeweltype == jewel_type ? Description._gemvalue : 0f; }

		public float GetAddHPRatio() { return Value(0) * 0.01f; }
		public float GetAddDpsRatio() { return Value(1) * 0.01f; }
		public float GetAddEvadeRate() { return Value(2) * 0.01f; }
		public float GetIgnoreDamagePercent() { return Value(3); }
		public float GetAddSpeedRate() { return Value(4) * 0.01f; }
		public float GetAddCriticalDamagePercent() { return Value(5); }
	}

	/// <summary>
	/// A mission at its current level: Count goes up as the player plays, and the mission can be
	/// finished once it reaches the row's count.
	/// </summary>
	[Serializable]
	public class PlayerMission
	{
		public string MissionID;
		public MFDefine.MISSION_STATE State = MFDefine.MISSION_STATE.PROGRESS;
		int m_Count;

		public PlayerMission() { }
		public PlayerMission(string mission_id) { MissionID = mission_id; }

		public int Count
		{
			get { return m_Count; }
			set
			{
				m_Count = value;
				CheckMissionValidation();
			}
		}

		[XmlIgnore]
		public MFMissionListRow MissionRow { get { return MFMissionList.Instance.GetRow(MissionID); } }

		/// <summary>The translation key of the mission's text; it takes the goal count.</summary>
		[XmlIgnore]
		public string Description { get { return "MISSION_" + (MFDefine.MISSION_TYPE)MissionRow._missiontype; } }

		public void CheckMissionValidation()
		{
			if (State != MFDefine.MISSION_STATE.FINISHED && MissionRow != null && m_Count >= MissionRow._count)
				State = MFDefine.MISSION_STATE.ENABLE_FINISH;
		}

		/// <summary>
		/// Pays the reward of a finishable mission and moves on to the next level of its type, or
		/// marks it finished at the last level. False when there was nothing to pay.
		/// </summary>
		public bool FinishMission()
		{
			if (State != MFDefine.MISSION_STATE.ENABLE_FINISH)
				return false;

			MFMissionListRow row = MissionRow;
			GiveByPriceType((MFDefine.PRICE_TYPE)row._rewardpricetype, row._rewardpriceamount);

			MFMissionListRow next_row = MFMissionList.Instance.Rows.Find(e => e._missiontype == row._missiontype && e._missinlevel == row._missinlevel + 1);
			if (next_row == null)
			{
				State = MFDefine.MISSION_STATE.FINISHED;
			}
			else
			{
				MissionID = next_row._id;
				State = MFDefine.MISSION_STATE.PROGRESS;
				CheckMissionValidation();
			}
			instance.SaveClient(false);
			return true;
		}
	}

	[Serializable]
	public class PlayerAssetInfo
	{
		public int VERSION;
		public int m_Coin;
		public int m_Jewel;
		public int m_SoulStone;
		public int m_MainStage = 1;
		public int m_SubStage = 1;
		public int m_MaxMainStage = 1;
		public int m_DpsUpgradeLevel;
		public int m_HPUpgradeLevel;
		public int FreeGoldCount = 5;
		public int HeroGrade;
		public int MaxGameLevel;
		public bool m_IsHellMode;
		public bool m_IsSlotExtended;
		public bool IsFaceBookLikeFinished;
		public bool IsGemOpened;
		public bool IsMute;
		public bool IsMuteBGM;
		public bool IsPaid;
		public MFDefine.LANGUAGE Language = MFDefine.LANGUAGE.NONE;
		public DateTime LastFreeGoldCheckTime = DateTime.Now;
		public List<UnitInfo> BattleUnitInfos = new List<UnitInfo>();
		public List<PlayerGem> PlayerGems = new List<PlayerGem>();
		public List<PlayerMission> PlayerMissions = new List<PlayerMission>();
		public List<PlayerMutant> PlayerMutants = new List<PlayerMutant>();
		public List<PlayerSkill> PlayerSkills = new List<PlayerSkill>();
		public List<string> CollectedUnitOrgIDs = new List<string>();
		public List<string> UnlockedUnitIDs = new List<string>();
		public List<MFDefine.TUTORIAL_TYPE> CheckedTutorials = new List<MFDefine.TUTORIAL_TYPE>();
		public List<double> StageDpsValues = new List<double>();
		public List<double> StageHPValues = new List<double>();

		public void AddGem(MFJewelRow row)
		{
			PlayerGems.Add(new PlayerGem { ID = row._id });
		}

		/// <summary>Removes free gems of this id; false, removing none, when there are fewer.</summary>
		public bool RemoveGem(string gem_id, int count)
		{
			List<PlayerGem> free = PlayerGems.Where(e => e.ID == gem_id && e.UnitOrgID == string.Empty).Take(count).ToList();
			if (free.Count < count)
				return false;
			free.ForEach(e => PlayerGems.Remove(e));
			return true;
		}

		public bool RemoveGem(MFJewelRow row, int count) { return RemoveGem(row._id, count); }

		public int GetGemCount(MFJewelRow row) { return GetGemCount(row, false); }

		public int GetGemCount(MFJewelRow row, bool include_equipped)
		{
			return PlayerGems.Count(e => e.ID == row._id && (include_equipped || e.UnitOrgID == string.Empty));
		}

		/// <summary>Puts a free gem of this id on the unit kind, taking off the one it wore.</summary>
		public void EquipGem(string unit_org_id, string gem_id)
		{
			PlayerGem gem = PlayerGems.Find(e => e.ID == gem_id && e.UnitOrgID == string.Empty);
			if (gem == null)
				return;
			ClearGem(unit_org_id);
			gem.UnitOrgID = unit_org_id;
			RefreshUnitGems(unit_org_id);
		}

		public void ClearGem(string unit_org_id)
		{
			PlayerGems.Where(e => e.UnitOrgID == unit_org_id).ToList().ForEach(e => e.UnitOrgID = string.Empty);
			RefreshUnitGems(unit_org_id);
		}

		/// <summary>The units of this kind on the field take up the gem they now wear.</summary>
		static void RefreshUnitGems(string unit_org_id)
		{
			if (UnitManager.instance != null)
				UnitManager.instance.UnitList.Where(e => e != null && e.OrgID == unit_org_id).ToList().ForEach(e => e.RefreshSocketGem());
		}

		/// <summary>Takes the gem off the hero and hands it back, or null when the hero wore none.</summary>
		public PlayerGem ClearHeroGem()
		{
			PlayerGem gem = PlayerGems.Find(e => MFUnit.Instance.Rows.Exists(u => u._ispc && u._orgid == e.UnitOrgID));
			if (gem != null)
				gem.UnitOrgID = string.Empty;
			return gem;
		}

		public PlayerGem GetEquipGem(string unit_org_id)
		{
			return PlayerGems.Find(e => e.UnitOrgID == unit_org_id);
		}
	}

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public static PlayerAssetInfo GetPlayerAsset() { return PlayerAsset; }

	public static void SetPlayerAsset(PlayerAssetInfo asset)
	{
		PlayerAsset = asset;
	}

	/// <summary>The battle scene opens on the stage the save is on.</summary>
	void OnLevelWasLoaded(int level)
	{
		if (Application.loadedLevelName == "Work")
			StageManager.CurrentStageInfo = StageManager.GetStageInfo(PlayerAsset.m_MainStage, PlayerAsset.m_SubStage);
	}

	#region money
	public static int Coin { get { return PlayerAsset.m_Coin; } }
	public static int Jewel { get { return PlayerAsset.m_Jewel; } }
	public static int SoulStone { get { return PlayerAsset.m_SoulStone; } }

	static void OnChangedMoney()
	{
		if (UIManager.instance != null)
			UIManager.instance.RefreshOnChangeMoney();
	}

	public static void GiveCoin(int amount) { PlayerAsset.m_Coin += amount; OnChangedMoney(); }
	public static void GiveJewel(int amount) { PlayerAsset.m_Jewel += amount; OnChangedMoney(); }
	public static void GiveSoulStone(int amount) { PlayerAsset.m_SoulStone += amount; OnChangedMoney(); }

	public static bool IsEnoughCoin(int amount) { return PlayerAsset.m_Coin >= amount; }
	public static bool IsEnoughJewel(int amount) { return PlayerAsset.m_Jewel >= amount; }
	public static bool IsEnoughSoulStone(int amount) { return PlayerAsset.m_SoulStone >= amount; }

	public static bool UseCoin(int amount)
	{
		if (!IsEnoughCoin(amount)) return false;
		PlayerAsset.m_Coin -= amount;
		OnChangedMoney();
		return true;
	}
	public static bool UseJewel(int amount)
	{
		if (!IsEnoughJewel(amount)) return false;
		PlayerAsset.m_Jewel -= amount;
		OnChangedMoney();
		return true;
	}
	public static bool UseSoulStone(int amount)
	{
		if (!IsEnoughSoulStone(amount)) return false;
		PlayerAsset.m_SoulStone -= amount;
		OnChangedMoney();
		return true;
	}

	/// <summary>GOLD, COIN and COIN_BY_WAVE are all the player's coins.</summary>
	public static void GiveByPriceType(MFDefine.PRICE_TYPE price_type, int amount)
	{
		switch (price_type)
		{
			case MFDefine.PRICE_TYPE.GOLD:
			case MFDefine.PRICE_TYPE.COIN:
			case MFDefine.PRICE_TYPE.COIN_BY_WAVE: GiveCoin(amount); break;
			case MFDefine.PRICE_TYPE.JEWEL: GiveJewel(amount); break;
			case MFDefine.PRICE_TYPE.SOUL_STONE: GiveSoulStone(amount); break;
		}
	}

	/// <summary>A NONE price is free; a type that is no currency cannot be paid.</summary>
	public static bool UseByPriceType(MFDefine.PRICE_TYPE price_type, int amount)
	{
		switch (price_type)
		{
			case MFDefine.PRICE_TYPE.NONE: return true;
			case MFDefine.PRICE_TYPE.GOLD:
			case MFDefine.PRICE_TYPE.COIN:
			case MFDefine.PRICE_TYPE.COIN_BY_WAVE: return UseCoin(amount);
			case MFDefine.PRICE_TYPE.JEWEL: return UseJewel(amount);
			case MFDefine.PRICE_TYPE.SOUL_STONE: return UseSoulStone(amount);
		}
		return false;
	}

	public static bool IsEnoughPrice(MFDefine.PRICE_TYPE price_type, int amount)
	{
		switch (price_type)
		{
			case MFDefine.PRICE_TYPE.NONE: return true;
			case MFDefine.PRICE_TYPE.GOLD:
			case MFDefine.PRICE_TYPE.COIN:
			case MFDefine.PRICE_TYPE.COIN_BY_WAVE: return IsEnoughCoin(amount);
			case MFDefine.PRICE_TYPE.JEWEL: return IsEnoughJewel(amount);
			case MFDefine.PRICE_TYPE.SOUL_STONE: return IsEnoughSoulStone(amount);
		}
		return false;
	}
	#endregion

	#region progress
	/// <summary>The bonus of the bought DPS upgrade level; level 0 has none.</summary>
	public static float UpgradeDpsRatio
	{
		get
		{
			DpsUpgradeRow row = DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == PlayerAsset.m_DpsUpgradeLevel);
			return row == null ? 0f : row._commondps;
		}
	}

	public static float UpgradeHPRatio
	{
		get
		{
			DpsUpgradeRow row = DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == PlayerAsset.m_HPUpgradeLevel);
			return row == null ? 0f : row._commonhp;
		}
	}

	public static void AddToUnlockUnit(string unit_id)
	{
		if (!IsUnLockedUnit(unit_id))
			PlayerAsset.UnlockedUnitIDs.Add(unit_id);
	}

	public static bool IsUnLockedUnit(string unit_id) { return PlayerAsset.UnlockedUnitIDs.Contains(unit_id); }

	public static void ExtendSlotCount() { PlayerAsset.m_IsSlotExtended = true; }

	public static bool IsSlotExtended() { return PlayerAsset.m_IsSlotExtended; }

	public static int MaxUnitSlotCount() { return BASE_SLOT_COUNT + (IsSlotExtended() ? EXTENDED_SLOT_COUNT : 0); }

	/// <summary>The sub-stages reached in this run.</summary>
	public static int GetScore() { return (PlayerAsset.m_MainStage - 1) * 30 + PlayerAsset.m_SubStage; }

	/// <summary>
	/// The stage being played; the best stage is kept, and the stage the game starts on follows it.
	/// Reaching stage 20 opens the gems for good.
	/// </summary>
	public static void SetStage(int main_stage, int sub_stage)
	{
		PlayerAsset.m_MainStage = main_stage;
		PlayerAsset.m_SubStage = sub_stage;
		PlayerAsset.m_MaxMainStage = Mathf.Max(PlayerAsset.m_MaxMainStage, main_stage);
		if (main_stage >= 20)
			PlayerAsset.IsGemOpened = true;
		if (StageManager.CurrentStageInfo == null || StageManager.CurrentStageInfo.StageNumber != main_stage || StageManager.CurrentStageInfo.SubStageNumber != sub_stage)
			StageManager.CurrentStageInfo = StageManager.GetStageInfo(main_stage, sub_stage);
	}

	/// <summary>
	/// Ends the run (give up, karma): the field is cleared and the coins, stage and coin-bought
	/// upgrades start over; jewels, soul stones, gems, mutants, the hero and missions stay.
	/// </summary>
	public static void ResetData()
	{
		if (UnitManager.instance != null)
			UnitManager.instance.RemoveAll();
		ItemBase.RemoveAll();

		PlayerAsset.m_Coin = 0;
		PlayerAsset.m_IsHellMode = false;
		PlayerAsset.m_DpsUpgradeLevel = 0;
		PlayerAsset.m_HPUpgradeLevel = 0;
		PlayerAsset.PlayerSkills.ForEach(e => e.SkillLevel = 1);
		PlayerAsset.BattleUnitInfos.Clear();
		int old_score = GetScore();
		SetStage(1, 1);
		(UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain).RefreshScore(old_score, GetScore());
		if (GlobalStatManager.instance != null)
			GlobalStatManager.instance.RefreshData();
		OnChangedMoney();
	}
	#endregion

	#region save
	static string MainPath { get { return Path.Combine(MFFileUtil.DataBaseDirectory, MAIN_FILE); } }
	static string BackupPath { get { return Path.Combine(MFFileUtil.DataBaseDirectory, BACKUP_FILE); } }

	public void LoadPlayerAssetInfo(MFFileUtil.CallbackDeserializeXML<PlayerAssetInfo> Recv)
	{
		Load(MainPath, false, Recv);
	}

	public void LoadBackupFile(MFFileUtil.CallbackDeserializeXML<PlayerAssetInfo> Recv)
	{
		Load(BackupPath, true, Recv);
	}

	/// <summary>A missing file is a new player; the file is read in the form this platform saves.</summary>
	void Load(string path, bool is_backup, MFFileUtil.CallbackDeserializeXML<PlayerAssetInfo> Recv)
	{
		if (!File.Exists(path))
		{
			Recv(MFFileUtil.eResult.READ_FILE_FAILED, null);
			return;
		}
		if (MFUtil.IsMobile())
			MFFileUtil.CLoadFromXMLBinary(path, is_backup, Recv);
		else
			StartCoroutine(MFFileUtil.CLoadFromXML(MFFileUtil.LocalDataFilePrefix + path, is_backup, Recv));
	}

	/// <summary>
	/// Writes the save. With update_battle_units the friends on the field are stored to be
	/// respawned on the next start (the loading screens save without it); with save_backup the
	/// backup file is written too.
	/// </summary>
	public void SaveClient(bool update_battle_units = true, bool save_backup = false)
	{
		if (PlayerAsset == null)
			return;

		if (update_battle_units && UnitManager.instance != null)
		{
			PlayerAsset.BattleUnitInfos = UnitManager.instance.UnitList
				.Where(e => e != null && e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit && !e.IsCopy)
				.Select(e => new UnitInfo { UnitID = e.ID, HP = e.HP, Position = e.transform.position }).ToList();
		}

		MFFileUtil.SaveToXML(MainPath, false, PlayerAsset);
		if (save_backup)
			MFFileUtil.SaveToXML(BackupPath, true, PlayerAsset);
	}
	#endregion
}

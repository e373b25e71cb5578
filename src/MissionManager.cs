/*
 * Tracks progress counters for the player's missions, one mission per mission type. On Awake it
 * registers itself as the singleton, takes the player's asset record and reconciles its saved
 * mission list against the mission table, creating level-1 missions for any type that is missing.
 * The On* event methods are then called by gameplay code to advance the counter for their type.
 * The map holds the same mission objects as PlayerInfo.PlayerMissions, so increments show up in
 * the player asset.
 */
using GoogleFu;
using System.Collections.Generic;
using UnityEngine;

public class MissionManager : MonoBehaviour
{
	public static MissionManager instance;

	private PlayerManager.PlayerAssetInfo PlayerInfo;

	private Dictionary<MFDefine.MISSION_TYPE, PlayerManager.PlayerMission> PlayerMissionMap = new Dictionary<MFDefine.MISSION_TYPE, PlayerManager.PlayerMission>();

	private void Awake()
	{
		MissionManager.instance = this;
		this.PlayerInfo = PlayerManager.GetPlayerAsset();
		this.ValidateMissions();
	}

	private void ValidateMissions()
	{
		// Dropping these two types means that, for type values within the loop's range, they are
		// recreated at level 1 on every start.
		this.PlayerInfo.PlayerMissions.RemoveAll((PlayerManager.PlayerMission e) => e.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.SUCCESS_COUNT || e.MissionRow._missiontype == (int)MFDefine.MISSION_TYPE.FAIL_COUNT);
		// Covers mission types 1 through 14. A type whose level-1 row is absent from the table
		// gets no map entry.
		for (int i = 1; i < 15; i++)
		{
			// Find returns the first match, so each type is added to the map at most once and Add
			// cannot hit a duplicate key.
			PlayerManager.PlayerMission playerMission = this.PlayerInfo.PlayerMissions.Find((PlayerManager.PlayerMission e) => e.MissionRow._missiontype == i);
			if (playerMission != null)
			{
				this.PlayerMissionMap.Add((MFDefine.MISSION_TYPE)playerMission.MissionRow._missiontype, playerMission);
				playerMission.CheckMissionValidation();
			}
			else
			{
				MFMissionListRow levelOneRow = MFMissionList.Instance.Rows.Find((MFMissionListRow e) => e._missiontype == i && e._missinlevel == 1);
				if (levelOneRow == null)
				{
					Debug.LogError("could not find new-mission level 1 : " + (MFDefine.MISSION_TYPE)i);
				}
				else
				{
					PlayerManager.PlayerMission newMission = new PlayerManager.PlayerMission(levelOneRow._id);
					// New missions are added to the player's list as well as the map, so they are
					// kept with the rest of the player data.
					this.PlayerInfo.PlayerMissions.Add(newMission);
					this.PlayerMissionMap.Add((MFDefine.MISSION_TYPE)newMission.MissionRow._missiontype, newMission);
				}
			}
		}
	}

	/// <summary>
	/// Adds the coin amount rather than incrementing. Like every handler below, it throws
	/// KeyNotFoundException if ValidateMissions left no entry for that type.
	/// </summary>
	public void OnAquiredCoin(int amount)
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.AQUIRE_COIN_TOTAL_AMOUNT].Count += amount;
	}

	public void OnGamble()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.GAMBLE_COUNT].Count++;
	}

	public void OnMix()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.MIX_COUNT].Count++;
	}

	public void OnDpsUpgrade()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.DPS_UPGRADE_COUNT].Count++;
	}

	public void OnHPUpgrade()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.HP_UPGRADE_COUNT].Count++;
	}

	public void OnSkillUpgrade()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.SKILL_UPGRADE_COUNT].Count++;
	}

	public void OnBossClear()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.CLEAR_BOSS_COUNT].Count++;
	}

	public void OnStageClear()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.STAGE_CLEAR_COUNT].Count++;
	}

	public void OnAquireRandomBox()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.AQUIRE_RANDOMBOX_COUNT].Count++;
	}

	public void OnFailStage()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.FAIL_COUNT].Count++;
	}

	public void OnSuccessedGame()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.SUCCESS_COUNT].Count++;
	}

	public void OnKarma()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.KARMA_COUNT].Count++;
	}

	public void OnSpawnMutant()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.MUTANT_COUNT].Count++;
	}

	public void OnMixGem()
	{
		this.PlayerMissionMap[MFDefine.MISSION_TYPE.MIX_GEM_COUNT].Count++;
	}
}

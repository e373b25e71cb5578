/*
 * Holds eight global stat entries indexed by stat type and derives from them the public bonus
 * fields that other code reads. Awake registers the singleton and builds the entries before Start
 * calls RefreshData, so refreshing needs the array to exist. RefreshData recomputes every bonus
 * and shows yellow floating text over friendly units for each one that rose. For HP it also heals
 * units so their health ratio does not fall. InitUpgrade resets upgrade levels and skills, then
 * refreshes the bonuses and the upgrade UI.
 */
using UnityEngine;
using GoogleFu;
using System.Collections.Generic;
using System.Linq;

public class GlobalStatManager : MonoBehaviour 
{
	/// <summary>
	/// DPS, HP and boss bonuses are stored as fractions (stat value times 0.01, plus the
	/// PlayerManager upgrade ratio for DPS and HP); critical, crash, coin and random pack bonuses
	/// hold the raw stat value.
	/// </summary>
	public float AddDpsRatio;
	public float AddHPRatio;
	public float AddCriticalPercent;
	public float AddCrashDamage;
	public float AddBossDamageRatio;
	public float AddCoinRewardValue;
	public float AddRandomPackPercent;

	/// <summary>
	/// One entry per stat type, with the array index equal to the enum value; GetValue relies on
	/// that mapping.
	/// </summary>
	public GlobalStatData[] GlobalStatDataArray = new GlobalStatData[8];
	

	public static GlobalStatManager instance = null;

	/// <summary>
	/// Fractional bonuses are multiplied by 100 for display, so a ratio of 0.15 shows as "+ 15%",
	/// while critical, crash and coin values are printed as stored; N0 rounds to whole numbers, the
	/// random pack line keeps one decimal, and the coin line ends with the translated coin word
	/// instead of a percent sign.
	/// </summary>
	public string GetUpgradeDetailInfo()
	{
		return MFUtil.Translation("CURRENT_DPS") + " : + " + (AddDpsRatio * 100).ToString("N0") + "%" +
			"\n\n" + MFUtil.Translation("CURRENT_HP") + " : + " + (AddHPRatio * 100).ToString("N0") + "%" +
			"\n\n" + MFUtil.Translation("CURRENT_CRITICAL")  + " : + " + AddCriticalPercent.ToString("N0") + "%" +
			"\n\n" + MFUtil.Translation("CURRENT_BOSS_DAMAGE")  + " : + " + (AddBossDamageRatio  * 100).ToString("N0")+ "%" +
			"\n\n" + MFUtil.Translation("CURRENT_CRASH_BONUS")  + " : + " + AddCrashDamage.ToString("N0") + "%" +
			"\n\n" + MFUtil.Translation("CURRENT_COIN_BONUS")  + " : + " + AddCoinRewardValue.ToString("N0") + MFUtil.Translation("COIN") +
			"\n\n" + MFUtil.Translation("CURRENT_GAMBLE_BONUS")  + " : + " + AddRandomPackPercent.ToString("N1") + "%" +
			"\n";
	}

	void Awake()
	{
		instance = this;

		Initialize();
	}

	// Use this for initialization
	void Start () 
	{
		RefreshData();
	}

	void Initialize()
	{
		// Casting i to the stat enum assumes the type values run 0 to 7, matching the array
		// length.
		for (int i = 0; i < 8; i++)
			GlobalStatDataArray[i] = new GlobalStatData((MFDefine.GLOBAL_STAT_TYPE)i);
	}

	public void RefreshData()
	{
		// Every entry is set to zero before any bonus below is derived from it.
		for (int i = 0; i < GlobalStatDataArray.Length; i++)
			GlobalStatDataArray[i].SetValue(0);

		//best dps
		float old_AddDpsRatio = AddDpsRatio;
		// Example: a stored value of 20 gives 0.2, and an upgrade ratio of 0.1 brings the total to
		// 0.3.
		float new_AddDpsRatio = GlobalStatDataArray[2].GetValue() * 0.01f + PlayerManager.UpgradeDpsRatio;

		// Friendly units' Total_Dps is captured before AddDpsRatio changes and read again after,
		// so each text shows the gain; if the ratio fell or stayed the same it is just assigned,
		// with no text.
		if (old_AddDpsRatio < new_AddDpsRatio)
		{
			//전후 DPS의 차이를 표시하기 위해 DPS 갱신 전 Unit 리스트를 생성
			List<TempStat> tmp_unit_list = new List<TempStat>();

			List<UnitBase> team_unit_list = UnitManager.instance.UnitList.Where(e=> e.Team == MFDefine.TEAM.FRIEND).ToList();

			foreach (UnitBase unit in team_unit_list)
				tmp_unit_list.Add(new TempStat(unit, unit.Total_Dps));

			AddDpsRatio = new_AddDpsRatio;

			string dps_text = MFUtil.Translation("INCREASE_DPS");

			//표시
			foreach (TempStat unit in tmp_unit_list)
			{
				MFUtil.ShowText(dps_text + "+" + MFUtil.GetFloatString(unit.TargetUnit.Total_Dps - unit.TmpValue) , Color.yellow, unit.TargetUnit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}
			
			tmp_unit_list.Clear();
			tmp_unit_list = null;
		}
		else
			AddDpsRatio = new_AddDpsRatio;
		//hp
		float old_AddHPRatio = AddHPRatio;
		float new_AddHPRatio = GlobalStatDataArray[3].GetValue() * 0.01f + PlayerManager.UpgradeHPRatio;

		// HPRatio is captured before the update so the loop below can restore it.
		if (old_AddHPRatio < new_AddHPRatio)
		{
			//전후 HP의 차이를 표시하기 위해 HP 갱신 전 Unit 리스트를 생성
			List<TempStat> tmp_unit_list = new List<TempStat>();
			
			List<UnitBase> team_unit_list = UnitManager.instance.UnitList.Where(e=> e.Team == MFDefine.TEAM.FRIEND).ToList();
			
			foreach (UnitBase unit in team_unit_list)
				tmp_unit_list.Add(new TempStat(unit, unit.HPRatio));

			AddHPRatio = new_AddHPRatio;

			string hp_text = MFUtil.Translation("INCREASE_HP");

			//표시
			foreach (TempStat unit in tmp_unit_list)
			{
				//이전 HP가 변경된 HP보다 낮다면
				if (unit.TargetUnit.HPRatio >= unit.TmpValue)
					continue;
				
				// Heals back to the old ratio against the new maximum: with MaxHP 1200, an old
				// ratio of 0.5 and HP 500, old_hp is 600 and the unit is healed by 100.
				double old_hp = unit.TargetUnit.MaxHP * unit.TmpValue;
				double diff_hp = old_hp - unit.TargetUnit.HP;
				unit.TargetUnit.Healed(diff_hp, unit.TargetUnit.transform.position + Vector3.up * 0.5f, null, false);
				
				MFUtil.ShowText(hp_text + "+" + MFUtil.GetFloatString(diff_hp), Color.yellow, unit.TargetUnit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}
			
			tmp_unit_list.Clear();
			tmp_unit_list = null;
		}
		else
			AddHPRatio = new_AddHPRatio;

		List<UnitBase> player_team_unit_list = UnitManager.instance.UnitList.Where(e=> e.Team == MFDefine.TEAM.FRIEND).ToList();

		float old_AddCriticalPercent = AddCriticalPercent;
		AddCriticalPercent = GlobalStatDataArray[4].GetValue();
		
		if (old_AddCriticalPercent < AddCriticalPercent)
		{
			string magnify_text = MFUtil.Translation("INCREASE_CRITICAL_PERCENT") + (AddCriticalPercent - old_AddCriticalPercent) + "%";

			foreach (UnitBase unit in player_team_unit_list)
			{
				MFUtil.ShowText(magnify_text, Color.yellow, unit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}

		}		

		float old_AddCrashDamage = AddCrashDamage;
		AddCrashDamage = GlobalStatDataArray[5].GetValue();
		
		// The crash bonus text appears only over the main hero, and is skipped when there is none.
		if (old_AddCrashDamage < AddCrashDamage && UnitManager.MainHero != null)
		{
			string magnify_text = MFUtil.Translation("INCREASE_CRASH_DAMAGE") + (AddCrashDamage - old_AddCrashDamage) + "%";
			MFUtil.ShowText(magnify_text, Color.yellow, UnitManager.MainHero.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
				
		}			

		float old_AddBossDamageRatio = AddBossDamageRatio;
		AddBossDamageRatio = GlobalStatDataArray[6].GetValue() * 0.01f;
		
		if (old_AddBossDamageRatio < AddBossDamageRatio)
		{
			// The boss bonus is a fraction, so the gain is scaled back to a percent and shown with
			// two decimals.
			string magnify_text = MFUtil.Translation("INCREASE_BOSS_DAMAGE") + ((AddBossDamageRatio - old_AddBossDamageRatio) * 100).ToString("N2") + "%";

			foreach (UnitBase unit in player_team_unit_list)
			{
				MFUtil.ShowText(magnify_text, Color.yellow, unit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}
		}		

		float old_AddCoinRewardValue = AddCoinRewardValue;
		AddCoinRewardValue = GlobalStatDataArray[1].GetValue();
		
		if (old_AddCoinRewardValue < AddCoinRewardValue)
		{
			string magnify_text = MFUtil.Translation("ADD_COIN_REWARD") + "+" + (AddCoinRewardValue - old_AddCoinRewardValue);
			
			foreach (UnitBase unit in player_team_unit_list)
			{
				MFUtil.ShowText(magnify_text, Color.yellow, unit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}
		}

		float old_AddRandomPackPercent = AddRandomPackPercent;
		AddRandomPackPercent = GlobalStatDataArray[7].GetValue();
		
		if (old_AddRandomPackPercent < AddRandomPackPercent)
		{
			string magnify_text = MFUtil.Translation("ADD_RANDOM_PACK") +  (AddRandomPackPercent - old_AddRandomPackPercent) + "%";
			
			foreach (UnitBase unit in player_team_unit_list)
			{
				MFUtil.ShowText(magnify_text, Color.yellow, unit.transform.position + Vector3.up, 0f, MFUtil.INGAME_TEXT_OPTION.EXPAND_LONG);	
			}
		}
	}


	/// <summary>
	/// Resets DPS and HP upgrade levels to zero and every player skill to level 1, taking its
	/// RemainTime from the level-1 row whose skill type equals the skill's list index; then it
	/// recomputes the bonuses and redraws the upgrade screen only if it is open.
	/// </summary>
	public void InitUpgrade()
	{
		PlayerManager.PlayerAssetInfo p_info = PlayerManager.GetPlayerAsset();

		p_info.m_DpsUpgradeLevel = 0;
		p_info.m_HPUpgradeLevel = 0;

		for (int i = 0; i < p_info.PlayerSkills.Count; i++)
		{
			PlayerManager.PlayerSkill skill = p_info.PlayerSkills[i];
			skill.SkillLevel = 1;

			MFSkillPlayerRow row = MFSkillPlayer.Instance.Rows.Find(e=> e._skilltype == i && e._level == 1);
			
			skill.RemainTime = row._delay;
		}

		RefreshData();

		UiForm ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UPGRADE);
		
		if (ui.IsActivated())
			ui.RefreshUI();
	}

	

	/// <summary>
	/// Returns the stored entry value, not the derived public field, so DPS, HP and boss values
	/// come back without the 0.01 scaling.
	/// </summary>
	public float GetValue(MFDefine.GLOBAL_STAT_TYPE stat_type)
	{
		return GlobalStatDataArray[(int)stat_type].StatValue;
	}

	[System.Serializable]
	public class GlobalStatData
	{
		public MFDefine.GLOBAL_STAT_TYPE StatType;
		public float StatValue;

		public GlobalStatData(MFDefine.GLOBAL_STAT_TYPE stat_type)
		{
			this.StatType = stat_type;
		}

		public void SetValue(float val)
		{
			this.StatValue = val;
		}

		public float GetValue()
		{
			return StatValue;
		}

		/// <summary>
		/// Adds onto StatValue; RefreshData's reset to zero clears anything added this way.
		/// </summary>
		public void AddValue(float val)
		{
			StatValue = StatValue + val;
		}
	}	

	/// <summary>
	/// Pairs a unit with its value from before a stat change (Total_Dps or HPRatio) so RefreshData
	/// can compare it afterwards.
	/// </summary>
	public class TempStat
	{
		public UnitBase TargetUnit;
		public double TmpValue;

		public TempStat(UnitBase target_unit, double tmp_value)
		{
			TargetUnit = target_unit;
			TmpValue = tmp_value;
		}
	}
}

/*
 * Simulates, in the editor, how a player's coin and unit roster grow stage by stage, in order to
 * work out the DPS and HP each stage should demand. GenCommons first builds a geometric list of
 * upgrade bonuses and spreads its levels across the stage table in VirtualUpgradeList.
 * VirtualDPSTest then reads that list for each stage while it buys, mixes and sells units with a
 * virtual coin count, storing one StatisticsInfo per stage in StatList. A second pass over
 * StatList sets each stage's boss DPS from its neighbours. The Save methods write single columns
 * of StatList or CommonList to text files under the Balance folder.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using GoogleFu;
using System.Linq;
using System.IO;

/// <summary>
/// ExecuteInEditMode lets the inspector-driven methods run without entering Play mode, and Awake
/// below removes the object from player builds.
/// </summary>
[ExecuteInEditMode]
public class BalanceStatistics : MonoBehaviour
{
	/// <summary>
	/// Holds one simulated stage's results. The grade lists keep a snapshot of the roster, split by
	/// grade values 5 down to 0.
	/// </summary>
	[Serializable]
	public class StatisticsInfo
	{
		public int stage_number;
		public float start_coin;
		public float last_coin;
		/// <summary>
		/// dps is the roster total scaled by the virtual upgrade ratio, while the _ignore_upgrade
		/// fields hold the unscaled totals.
		/// </summary>
		public float dps;
		public float boss_dps;
		public float friends_hp;
		public float dps_ignore_upgrade;
		public float hp_ignore_upgrade;
		public float dps_upgrade_ratio;
		public float hp_upgrade_ratio;
		public string name = string.Empty;
		public List<UnitDescription>	SSUnitList = new List<UnitDescription>();
		public List<UnitDescription>	SUnitList = new List<UnitDescription>();
		public List<UnitDescription>	AUnitList = new List<UnitDescription>();
		public List<UnitDescription>	BUnitList = new List<UnitDescription>();
		public List<UnitDescription>	CUnitList = new List<UnitDescription>();
		public List<UnitDescription>	DUnitList = new List<UnitDescription>();
		public StatisticsInfo(){}
	}

	/// <summary>
	/// Pairs a stage number with a 1-based index into CommonList that applies from that stage on.
	/// </summary>
	[Serializable]
	public class VirtualUpgradeLevel
	{
		public int StageNumber;
		public int UpgradeLevel;

		public VirtualUpgradeLevel(int stage_number, int upgrade_level)
		{
			StageNumber = stage_number;
			UpgradeLevel = upgrade_level;
		}
	}

	public bool MixUnitFromLowPrice = true;
	public List<float>			CommonList = new List<float>();
	public List<VirtualUpgradeLevel> VirtualUpgradeList = new List<VirtualUpgradeLevel>();
	public List<StatisticsInfo>	StatList = new List<StatisticsInfo>();

	public float CommonStart = 0.1f;
	public int CommonUpgradeCount = 20;
	public float CommonMult = 1.5f;
	
	void Awake()
	{
		// In a running player that is not either editor, the tool destroys its own object.
		if (Application.isPlaying &&
		    Application.platform != RuntimePlatform.OSXEditor &&
			Application.platform != RuntimePlatform.WindowsEditor) {
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// CommonList must be rebuilt before VirtualUpgradeList, because the virtual levels are sized
	/// by CommonList.Count.
	/// </summary>
	public void GenCommons(float start, int upgrade_count, float mult)
	{
		GenCommonAttribute(start, upgrade_count, mult, ref CommonList);
		GenVirtualUpgradeList();
	}

	/// <summary>
	/// Fills list with a geometric series of upgrade_count values: start, then each previous value
	/// times mult. For start 0.1, count 3 and mult 1.5 the list is 0.1, 0.15, 0.225. Invalid input
	/// logs an error and leaves the list untouched.
	/// </summary>
	void GenCommonAttribute(float start, int upgrade_count, float mult, ref List<float> list)
	{
		if (mult <= 1.0f) 
		{
			Debug.LogError("Common attribute mult value must to bigger then 1 : " + mult);
			return;
		}

		if (upgrade_count <= 0) {
			Debug.LogError("Upgrade count value must to bigger then 0 : " + upgrade_count);
			return;
		}

		if (start <= 0)
		{
			Debug.LogError("Start value must to bigger then 0 : " + start);
			return;
		}

		list.Clear();

		float curr_value = start;
		for (int i = 0 ; i < upgrade_count ; ++i) 
		{
			if (i > 0) {
				curr_value *= mult;
			}
			list.Add(curr_value);
		}
	}

	/// <summary>
	/// Splits the stage table into blocks of stage_count stages and gives each block end an upgrade
	/// level that rises linearly from 1 to CommonList.Count. With 50 stages and 20 values,
	/// stage_count is ceil(2.5) = 3 and there are ceil(50/3) = 17 entries. The first entry is stage
	/// 3 at level (int)Lerp(1, 20, 1/17) = 2, and the last is stage min(51, 50) = 50 at level 20.
	/// Levels are truncated, so neighbouring entries can share a level.
	/// </summary>
	void GenVirtualUpgradeList()
	{
		int upgrade_count = CommonList.Count;
		VirtualUpgradeList.Clear();

		int max_stage = Stage.Instance.Rows.Count;	
		int stage_count = Mathf.CeilToInt((float)max_stage / upgrade_count);

		for (int i = 1 , i_max = Mathf.CeilToInt((float)max_stage / stage_count); i <= i_max; ++i)
		{
			int level = Mathf.Min(stage_count * i, max_stage);

			float value = (float)i / i_max;

			int upgrade_level = (int)Mathf.Lerp(1, upgrade_count, value);
			VirtualUpgradeList.Add(new VirtualUpgradeLevel(level, upgrade_level));
		}
	}

	/// <summary>
	/// Writes one CommonList value per line and overwrites the file. The Balance folder under the
	/// data path must already exist.
	/// </summary>
	public void SaveCommonAsFile()
	{
		string path = Application.dataPath + "/Balance/upgrade_value.txt";

		using (StreamWriter sw = new StreamWriter(path))
		{
			foreach(var each in CommonList)
			{
				sw.WriteLine(each);
			}
		}

		Debug.Log ("File write completed : " + Application.dataPath + "../Balance/upgrade_value" + DateTime.Now +".txt");
	}

	/// <summary>
	/// Writes stage DPS and boss DPS to two separate files, one value per line, in StatList order.
	/// </summary>
	public void SaveDpsAsFile()
	{
		string path = Application.dataPath + "/Balance/need_dps.txt";
		using (StreamWriter sw = new StreamWriter(path))
		{
			foreach(var each in StatList)
			{
				sw.WriteLine(each.dps);
			}
		}
		Debug.Log ("File write completed : " + Application.dataPath  + "../Balance/need_dps" + DateTime.Now +".txt");

		path = Application.dataPath + "/Balance/need_boss_dps.txt";
		using (StreamWriter sw = new StreamWriter(path))
		{
			foreach(var each in StatList)
			{
				sw.WriteLine(each.boss_dps);
			}
		}
		Debug.Log ("File write completed : " + Application.dataPath  + "../Balance/need_boss_dps" + DateTime.Now +".txt");
	}

	public void SaveHPAsFile()
	{
		string path = Application.dataPath + "/Balance/need_hp.txt";
		using (StreamWriter sw = new StreamWriter(path))
		{
			foreach(var each in StatList)
			{
				sw.WriteLine(each.friends_hp);
			}
		}
		Debug.Log ("File write completed : " + Application.dataPath  + "../Balance/friends_hp_" + DateTime.Now +".txt");
	}

	/// <summary>
	/// Drops the simulated results and the shared UnitDescription cache. VirtualDPSTest rebuilds
	/// the cache when it next runs.
	/// </summary>
	public void ClearDescriptions()
	{
		StatList.Clear();
		UnitDescription.Clear();
		GC.Collect();
	}

	/// <summary>
	/// Runs the roster simulation over every stage row in order. Coin and the unit list carry over
	/// from one stage to the next, so each result depends on all earlier stages and on the random
	/// spawns.
	/// </summary>
	public void VirtualDPSTest()
	{
		// Entries for stage 0 are dropped before any upgrade lookups run.
		VirtualUpgradeList.RemoveAll(e => e.StageNumber == 0);

		UnitDescription.Clear();
		// Builds one UnitDescription per unit row. The objects are not kept here; later code reads
		// units from UnitDescription.UnitDescriptionMap by id.
		foreach (var data in MFUnit.Instance.Rows)
		{
			new UnitDescription(data._id);
		}

		//시작 코인
		int virtual_coin = 110;

		StatList.Clear();
		List<UnitDescription> begin_unit_list = new List<UnitDescription>();
		for (int i = 0 , i_max = Stage.Instance.Rows.Count ; i < i_max ; ++i) 
		{
			StageRow stage_row = Stage.Instance.Rows[i];
			StatisticsInfo info = new StatisticsInfo();
			StatisticsInfo last_info = i == 0 ? null : StatList[i-1];

			info.stage_number = i+1;
			info.start_coin = virtual_coin;
			// Both ratios come from the last VirtualUpgradeList entry at or before this stage, or
			// are 0 before the first entry.
			info.dps_upgrade_ratio = GetVirtualUpgradedDps(info.stage_number);
			info.hp_upgrade_ratio = GetVirtualUpgradedHP(info.stage_number);

			// Each stage is played for up to 30 rounds, and each round ends by adding the stage's
			// reward coin. Stage 1 gets a single round.
			for (int repeat = 0 ; repeat < 30;++repeat) 
			{
				// When a costlier recipe has all its materials but can't be afforded, the round
				// buys nothing so that coin can build up.
				if(IsLowCoinForMixFromHighGrade(begin_unit_list, virtual_coin)){
					//하이급 유닛으로 합칠려고 하는데 코인이 부족하다

				}else{
					//자리부족에 대한 처리 
					if (begin_unit_list.Count >= 19) {
						// At 19 or more units, the lowest-grade unit is sold before anything is
						// bought.
						begin_unit_list = RemoveLowGradeUnit (begin_unit_list, ref virtual_coin);
					}

					bool is_mix = true;
					bool is_spawned = true;

					// Mixing and spawning alternate until a pass does neither, so a mix that frees
					// a slot or a spawn that completes a recipe triggers another pass.
					while (is_mix || is_spawned) {
						is_mix = MixUnitOnEnable (begin_unit_list, ref virtual_coin);
						is_spawned = SpawnUnitOnEnable (begin_unit_list, ref virtual_coin);
					}
				}

				virtual_coin += stage_row._rewardcoin;

				if (i == 0) {
					break;
				}
			}

			info.SSUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 5).ToList();
			info.SUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 4).ToList();
			info.AUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 3).ToList();
			info.BUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 2).ToList();
			info.CUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 1).ToList();
			info.DUnitList = begin_unit_list.Where(e=>e.UnitDataRow._grade == 0).ToList();

			info.dps_ignore_upgrade = GetTotalDPS(begin_unit_list);
			info.hp_ignore_upgrade = GetTotalHP(begin_unit_list);

			// For example, 200 base DPS with a ratio of 0.225 gives 200 + 45 = 245.
			info.dps = (info.dps_ignore_upgrade) + (info.dps_ignore_upgrade * info.dps_upgrade_ratio);
			info.friends_hp = (info.hp_ignore_upgrade) + (info.hp_ignore_upgrade * info.hp_upgrade_ratio);

			// Only the stored ignore-upgrade totals are raised to the previous stage's values; dps
			// and friends_hp above were already computed from this stage's own totals.
			if(last_info != null){
				if(info.dps_ignore_upgrade < last_info.dps_ignore_upgrade)
				{
					info.dps_ignore_upgrade = last_info.dps_ignore_upgrade;
				}

				if(info.hp_ignore_upgrade < last_info.hp_ignore_upgrade)
				{
					info.hp_ignore_upgrade = last_info.hp_ignore_upgrade;
				}
			}


			info.name = stage_row._id + " ( " + info.dps + " )";
			info.last_coin = virtual_coin;

			StatList.Add(info);
		}


		//다음 스테이지를 참고해서 가상 보스의 DPS를 결정
		for (int i = 0 , i_max = StatList.Count; i < i_max; ++i) 
		{
			//이전 스테이지
			StatisticsInfo last_info = i == 0 ? null : StatList[i - 1];

			//현재 스테이지
			StatisticsInfo curr_info = StatList[i];

			//다음 스테이지
			StatisticsInfo next_info = i < (StatList.Count - 1)? StatList[i+1] : null;

			// Each stage except the last gets, as boss DPS, the midpoint of its own DPS and the
			// next stage's DPS; for example, 100 and 200 give 150. The last stage gets 1.5 times
			// its own DPS, and a single-stage list leaves boss DPS at 0.
			if(last_info == null){
				continue;
			}

			//다음 스테이지가 없다면 (최종 스테이지이거나 무한 도전 구간)
			//보스의 DPS는 대량 상향 시킨다.
			if(next_info == null){

				float stage_average = Mathf.Lerp(last_info.dps, curr_info.dps, 0.5f);


				last_info.boss_dps = stage_average;
				curr_info.boss_dps = (curr_info.dps) * 1.5f;


			}else{
				//이전 스테이지와 현재 스테이지의 평균값
				float stage_average = Mathf.Lerp(last_info.dps, curr_info.dps, 0.5f);
				last_info.boss_dps = stage_average;
			}
		}

		GC.Collect();
	}

	/// <summary>
	/// Sums per-unit DPS. The global row gives a base value per grade, and the level-1
	/// _adddpspercent raises it by that percentage, so a base of 50 with 20 percent counts as 50 +
	/// 50 * 20 * 0.01 = 60. A grade outside the six cases adds 0.
	/// </summary>
	float GetTotalDPS(List<UnitDescription> unit_list)
	{
		GlobalDefineRow row = GlobalDefine.Instance.GetRow(GlobalDefine.rowIds.UNIQ_ID);
		float total_dps = 0.0f;

		//전체 유닛의 DPS를 구한다
		for (int i = 0 , i_max = unit_list.Count; i < i_max; ++i) 
		{
			UnitDescription unit_description = unit_list[i];
			//등급별 기준 DPS 된다
			float dps = 0.0f;
			//어빌리티를 써서 늘어난 효과도 DPS를 구할때 반영이 필요하다
			float dps_add_percent =  unit_description.GetLevelDescription(1).LevelDataRow._adddpspercent;//어빌리티의 dps증가퍼센트 효과

			switch((MFDefine.UNIT_GRADE)unit_description.UnitDataRow._grade)
			{
			case MFDefine.UNIT_GRADE.SS:
				dps = row._ssdps;
				break;
				
			case MFDefine.UNIT_GRADE.S:
				dps = row._sdps;
				break;
				
			case MFDefine.UNIT_GRADE.A:
				dps = row._adps;
				break;
				
			case MFDefine.UNIT_GRADE.B:
				dps = row._bdps;
				break;
				
			case MFDefine.UNIT_GRADE.C:
				dps = row._cdps;
				break;
				
			case MFDefine.UNIT_GRADE.D:
				dps = row._ddps;
				break;
			}

			dps = dps + (dps * dps_add_percent * 0.01f);
			total_dps += dps;
		}

		return total_dps;
	}

	/// <summary>
	/// Sums each unit's level-1 HP, with no grade table.
	/// </summary>
	float GetTotalHP(List<UnitDescription> unit_list)
	{
		return unit_list.Sum(e=>e.GetLevelDescription(1).LevelDataRow._hp);
	}

	

	/// <summary>
	/// The sorted copy is used only to find a lowest-grade unit; the removal happens on the
	/// caller's own list, which is also what gets returned. Coin is refunded only when
	/// _sellpricetype is 1. The list must not be empty.
	/// </summary>
	List<UnitDescription> RemoveLowGradeUnit(List<UnitDescription> unit_list, ref int current_coin)
	{
		//가장 낮은 등급의 유닛들중에서 날림
		List<UnitDescription> unit_list_new = unit_list.OrderBy(e => e.UnitDataRow._grade).ToList();
		
		UnitDescription min_grade_unit = unit_list_new[0];
		
		if (min_grade_unit.UnitDataRow._sellpricetype == 1) {
			current_coin += min_grade_unit.UnitDataRow._sellpriceamount;
		}
		
		unit_list.Remove(min_grade_unit);
		
		return unit_list;
	}

	bool IsLowCoinForMixFromHighGrade(List<UnitDescription> unit_list, int current_coin)
	{
		List<MFMixRow> mix_list = MFMix.Instance.Rows ;
		// Recipes are checked from most to least expensive. The function returns true on the first
		// recipe whose materials are all held but whose price is above the coin.
		mix_list = mix_list.OrderByDescending(e => e._price).ToList();
		
		foreach(var mix_row in mix_list)
		{
			bool is_found_all_materials = true;
			
			for (int i = 0 , i_max = mix_row._materialunitlist.Count; i < i_max; ++i) 
			{
				// Materials are matched by race and grade rather than by id. target_count counts
				// how often this id repeats in the recipe, so a recipe needing two of the same
				// unit requires two held units.
				string mtrl_id = mix_row._materialunitlist[i];
				int target_count = mix_row._materialunitlist.Count(e=>e == mtrl_id);				
				MFUnitRow mtrl_row = MFUnit.Instance.GetRow(mtrl_id);
				
				//현재 보유한 유닛중에서 종족 이름이 같으면서 등급이 같은 유닛의 개수가 목표개수 보다도 적을 경우에는
				//합칠 수 없는 소재 유닛 조합
 				if(unit_list.Count(e => e.UnitDataRow._race == mtrl_row._race &&
					e.UnitDataRow._grade == mtrl_row._grade) < target_count)
				{
					is_found_all_materials = false;
					break;
				}
			}
			
			//합칠 수 있는 재료는 있지만 코인이 부족하면
			if(is_found_all_materials && mix_row._price > current_coin)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Walks recipes from cheapest up and performs every one that is affordable and has its
	/// materials at that moment, so one call can mix several times. Coin and the list change as it
	/// goes, and it returns true if any mix happened.
	/// </summary>
	bool MixUnitOnEnable(List<UnitDescription> unit_list, ref int current_coin)
	{
		//구매 가격이 싼것부터 정렬
		List<MFMixRow> mix_list_by_asc = MFMix.Instance.Rows ;
		mix_list_by_asc = mix_list_by_asc.OrderBy(e => e._price).ToList();

		
		
		bool is_mix_unit = false;
		
		foreach(var mix_row in mix_list_by_asc)
		{
			if (mix_row._price > current_coin)
			{
				continue;
			}
			
			bool is_found_all_materials = true;
			
			for (int i = 0 , i_max = mix_row._materialunitlist.Count; i < i_max; ++i) 
			{
				string mtrl_id = mix_row._materialunitlist[i];
				int target_count = mix_row._materialunitlist.Count(e=>e == mtrl_id);	
				
				
				
				MFUnitRow mtrl_row = MFUnit.Instance.GetRow(mtrl_id);
				
				//현재 보유한 유닛중에서 종족 이름이 같으면서 등급이 같은 유닛의 개수가 목표개수 보다도 적을 경우에는
				//합칠 수 없는 소재 유닛 조합
				if(unit_list.Count(e => e.UnitDataRow._race == mtrl_row._race &&
				                               e.UnitDataRow._grade == mtrl_row._grade) < target_count)
				{
					//단 하나라도 조건을 만족하지 않으면 DONE
					is_found_all_materials = false;
					break;
				}
			}
			
			if(is_found_all_materials == false)
			{
				//다음 조합을 본다
				continue;
			}
			
			//현재 생성할 수 있는 유닛 조합이면
			if(mix_row._price <= current_coin)
			{
				current_coin -= mix_row._price;
				
				//재료의 개수 만큼 유닛을 삭제
				for (int i = 0 , i_max = mix_row._materialunitlist.Count; i < i_max; ++i) 
				{
					string mtrl_id = mix_row._materialunitlist[i];
					MFUnitRow mtrl_row = MFUnit.Instance.GetRow(mtrl_id);
					
					//재료 개수만큼 유닛 삭제 (조건은 위에서 체크한 조건과 동일)
					UnitDescription delete_unit = unit_list.Find(e => e.UnitDataRow._race == mtrl_row._race &&
					                                      e.UnitDataRow._grade == mtrl_row._grade);
					
					// Each material entry removes one matching unit, so an id listed twice removes
					// two units.
					unit_list.Remove(delete_unit);
				}
				
				// The mixed unit is looked up by the recipe's own id.
				unit_list.Add(UnitDescription.UnitDescriptionMap[mix_row._id]);

				is_mix_unit = true;
			}
			
		}
		
		return is_mix_unit;
	}
	
	bool SpawnUnitOnEnable(List<UnitDescription> unit_list, ref int current_coin)
	{

		// Keeps the roster one below PlayerManager.MaxUnitSlotCount().
		if ((unit_list.Count) >= PlayerManager.MaxUnitSlotCount() - 1)
		{
			return false;
		}
		
		bool is_spawn_unit = false;
		
		MFUnitRow target_unit = null;
		
		// A 120-coin spawn with a random grade is preferred; below that, 25 coins buy a grade-0
		// unit. With 130 coins, one call pays 120 and leaves 10, so the next call spawns nothing
		// and returns false.
		if(current_coin >= 120)
		{
			current_coin -= 120;
			
			target_unit = GetRandomUnitRowByGrade(MFUnitUtil.GetRandomGrade());
			
		}else if(current_coin >= 25)
		{
			current_coin -= 25;
			
			target_unit = GetRandomUnitRowByGrade(0);
		}
		
		if(target_unit != null)
		{
			//유닛을 월드에 추가한다
			unit_list.Add(UnitDescription.UnitDescriptionMap[target_unit._id]);
			is_spawn_unit = true;
		}
		
		return is_spawn_unit;
	}
	
	/// <summary>
	/// Picks uniformly among rows of that grade with _team 1 that are not _ispc. Random.Range with
	/// ints excludes the upper bound, and an empty match throws.
	/// </summary>
	public MFUnitRow GetRandomUnitRowByGrade(int grade_level)
	{
		List<MFUnitRow> temp_list = MFUnit.Instance.Rows.Where(e=>e._grade == grade_level && e._team == 1 && e._ispc == false).ToList();
		return temp_list[UnityEngine.Random.Range(0,temp_list.Count)];
	}

	/// <summary>
	/// Takes the latest VirtualUpgradeList entry at or before stage_number and returns CommonList
	/// at its 1-based level. With entries at stages 3 and 6 (levels 2 and 4), stage 5 reads
	/// CommonList[1], and any stage before 3 returns 0.
	/// </summary>
	public float GetVirtualUpgradedDps(int stage_number)
	{
		var list = VirtualUpgradeList.Where(e=>e.StageNumber <= stage_number).OrderBy(e=>e.StageNumber).ToList();
		if (list.Count == 0){
			return 0.0f;
		}

		VirtualUpgradeLevel upgraded_stage_info =  list[list.Count - 1];

		return CommonList[upgraded_stage_info.UpgradeLevel - 1];
	}

	/// <summary>
	/// Reads the same CommonList value as GetVirtualUpgradedDps, so the HP and DPS ratios match at
	/// every stage.
	/// </summary>
	public float GetVirtualUpgradedHP(int stage_number)
	{
		var list = VirtualUpgradeList.Where(e=>e.StageNumber <= stage_number).OrderBy(e=>e.StageNumber).ToList();
		if (list.Count == 0){
			return 0.0f;
		}
		
		VirtualUpgradeLevel upgraded_stage_info =  list[list.Count - 1];
		
		return CommonList[upgraded_stage_info.UpgradeLevel - 1];
	}
}

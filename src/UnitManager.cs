/*
 * Keeps the live registry of spawned units and the unit description table, and creates, mixes,
 * copies and removes units for the rest of the game. Awake claims the static instance and builds
 * one description per unit table row. SpawnUnit and SpawnCopyUnit both resolve an id through those
 * descriptions, instantiate the prefab under this object, add a FriendUnit, EnemyUnit or CopyUnit
 * component and append the unit to UnitList. Friendly non-player spawns take their level from
 * CheckMutant, which reads and may update the player's mutant records. MixUnit drags material
 * units to a caller and, when that finishes, replaces them with the mixed result, while the query
 * methods filter UnitList by team, copy and main-unit flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class UnitManager : MonoBehaviour
{
	public delegate void RecvOnUnitSpawned(UnitBase spawned_unit);			// 유닛 생성 이벤트에 등록 될 콜백.
	public delegate void RecvOnUnitMixed(UnitBase mixed_unit);					// 유닛 조립 이벤트에 등록 될 콜백.
	public delegate void RecvOnUnitDead(UnitBase dead_unit);						// 유닛 사망 이벤트에 등록 될 콜백.
	public delegate void RecvOnUnitRevive(UnitBase revive_unit);					// 유닛 부활 이벤트에 등록 될 콜백.

	public event RecvOnUnitSpawned	EventOnUnitSpawned;				// 유닛 생성 이벤트.
	public event RecvOnUnitMixed			EventOnUnitMixed;						// 유닛 조립 이벤트.
	public event RecvOnUnitDead				EventOnUnitDead;							// 유닛 사망 이벤트.
	public event RecvOnUnitRevive			EventOnUnitRevive;						// 유닛 부활 이벤트.

	public static UnitManager instance;																	// 유닛 매니저 인스턴스.
	/// <summary>
	/// Both static references are also entries of UnitList, because they are created through
	/// SpawnUnit, which appends every unit it makes.
	/// </summary>
	public static UnitBase MainHero;																		// 주인공 유닛.
	public static UnitBase MainEnemy;																		// 적군 유닛.

	public List<UnitDescription> UnitDescriptions = new List<UnitDescription>();						// 유닛 디스크립션 리스트 - 모든 종류의 유닛.
	/// <summary>
	/// SpawnUnit and SpawnCopyUnit add to this list, and RemoveFromList, RemoveAll and the mix
	/// callback take units out of it.
	/// </summary>
	public List<UnitBase> UnitList = new List<UnitBase>();																		// 현재 필드에 살아 있는 모든 유닛 리스트.

	// 아군의 수를 채우기 위한 적군 임시 리스트. Note: 기능 변경으로 인해 사용하지 않음.
	List<UnitBase> SubEnemy = new List<UnitBase>();
	
	/// <summary>
	/// 유닛 생성 이벤트에 함수 등록.
	/// </summary>
	/// <param name="Recv"></param>
	public void AddEventOnUnitSpawned(RecvOnUnitSpawned Recv)
	{
		EventOnUnitSpawned += Recv;
	}	

	/// <summary>
	/// 유닛 사망 이벤트에 함수 등록.
	/// </summary>
	/// <param name="Recv"></param>
	public void AddEventOnUnitDead(RecvOnUnitDead Recv)
	{
		EventOnUnitDead += Recv;
	}

	/// <summary>
	/// 유닛 부활 이벤트에 함수 등록.
	/// </summary>
	/// <param name="Recv"></param>
	public void AddEventOnUnitRevive(RecvOnUnitRevive Recv)
	{
		EventOnUnitRevive += Recv;
	}
	
	/// <summary>
	/// 유닛 조립 이벤트에 함수 등록.
	/// </summary>
	/// <param name="Recv"></param>
	public void AddEventOnUnitMixed(RecvOnUnitMixed Recv)
	{
		EventOnUnitMixed += Recv;
	}

	/// <summary>
	/// Only the first manager survives: a later one destroys its own GameObject and returns before
	/// LoadDescriptions, so the description table is not rebuilt by a duplicate.
	/// </summary>
	void Awake()
	{		
		if(instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;

		LoadDescriptions();
	}

	/// <summary>
	/// 모든 유닛 로드.
	/// </summary>
	void LoadDescriptions()
	{
		// A reload of the scene builds them again, so the ones of the last load go first.
		UnitDescription.Clear();
		foreach(GoogleFu.MFUnitRow unit_row in GoogleFu.MFUnit.Instance.Rows)
		{
			// GetUnitDescByID looks ids up in the static UnitDescription.UnitDescriptionMap, not
			// in this list.
			UnitDescriptions.Add(new UnitDescription(unit_row._id));
		}
	}

	/// <summary>
	/// 유닛 사망 이벤트 콜백
	/// </summary>
	/// <param name="dead_unit"></param>
	public void OnUnitDead(UnitBase dead_unit)
	{
		// A null unit is ignored, so listeners never receive null.
		if(dead_unit == null)
		{
			return;
		}

		// The event is raised only when at least one listener is registered.
		if(EventOnUnitDead != null)
		{
			EventOnUnitDead(dead_unit);
		}
	}

	/// <summary>
	/// 유닛 부활 이벤트 콜백
	/// </summary>
	/// <param name="revive_unit"></param>
	public void OnUnitRevive(UnitBase revive_unit)
	{
		if(revive_unit == null)
		{
			return;
		}		

		if(EventOnUnitRevive != null)
		{
			EventOnUnitRevive(revive_unit);
		}		
	}

	/// <summary>
	/// 모든 유닛의 DPS 합계.
	/// </summary>
	/// <returns></returns>
	public double GetTotalDps()
	{				
		// Main units and non-friendly units add 0, so only ordinary friendly units count toward
		// the total; copies are not excluded.
		return UnitList.Sum(e => (!e.IsMainUnit && e.Team == MFDefine.TEAM.FRIEND) ? e.Total_Dps : 0.0f);
	}

	/// <summary>
	/// 모든 유닛의 HP 합계.
	/// </summary>
	/// <returns></returns>
	public double GetTotalHP()
	{
		return UnitList.Sum(e => (!e.IsMainUnit && e.Team == MFDefine.TEAM.FRIEND) ? e.MaxHP : 0.0f);
	}

	/// <summary>
	/// 주인공 유닛 생성.
	/// </summary>
	/// <returns></returns>
	public UnitBase SpawnMainHero()
	{
		// The new hero takes the old hero's position; with no previous hero it appears at the
		// origin.
		Vector3 spawn_pos = Vector3.zero;
		if(MainHero != null)
		{
			spawn_pos = MainHero.transform.position;
			MainHero.Remove();
			MainHero = null;
		}

		// The hero is the player-character row whose grade equals the player's current hero grade.
		GoogleFu.MFUnitRow hero_row = GoogleFu.MFUnit.Instance.Rows.Find(e => e._ispc &&
		                                                                 e._grade == PlayerManager.PlayerAsset.HeroGrade);
		if(hero_row == null)
		{
			Debug.LogError("hero_row is null");
			return null;
		}

		// Because the row is a player-character row, SpawnUnit skips CheckMutant and the hero
		// spawns at level 1.
		MainHero = SpawnUnit(hero_row._id, MFDefine.TEAM.FRIEND);
		MainHero.transform.position = spawn_pos;

		return MainHero;
	}

	/// <summary>
	/// 적군 유닛 새로고침.
	/// </summary>
	public void RefreshMainEnemy()
	{
		if(MainEnemy != null)
		{
			MainEnemy.Remove();
			MainEnemy = null;
		}

		// On sub-stage 30, a stage row with a boss id spawns that boss; every other case spawns a
		// random enemy of any grade with mutants disallowed.
		if(StageManager.CurrentStageInfo.SubStageNumber == 30 &&
		   StageManager.CurrentStageInfo.Row._bossid != string.Empty)
		{
			MainEnemy = SpawnUnit(StageManager.CurrentStageInfo.Row._bossid, MFDefine.TEAM.ENEMY);
		}
		else
		{
			MainEnemy = SpawnRandomUnit(MFDefine.TEAM.ENEMY, -1, false);
		}
	}

	/// <summary>
	/// 모든 유닛 삭제.
	/// </summary>
	public void RemoveAll()
	{
		// The loop walks a copy, so it stays valid even if Remove changes UnitList while it runs.
		List<UnitBase> all_unit_list = UnitList.ToList();

		for(int i = 0; i < all_unit_list.Count; ++i)
		{
			UnitBase unit = all_unit_list[i];
			unit.Remove();
		}

		UnitList.Clear();

		if(MainHero != null)
		{
			MainHero.Remove();
		}

		if(MainEnemy != null)
		{
			MainEnemy.Remove();
		}

		// Clearing the statics makes the next SpawnMainHero start from the origin and the next
		// RefreshMainEnemy skip its removal step.
		MainHero = null;
		MainEnemy = null;
	}

	/// <summary>
	/// 유닛 강제 삭제
	/// </summary>
	/// <param name="unit"></param>
	public void RemoveFromList(UnitBase unit)
	{
		UnitList.Remove(unit);
	}

	/// <summary>
	/// 아군의 HP를 모두 회복한다.
	/// </summary>
	public void FullHPToAllFriends()
	{
		// Revive is called on every friendly unit, including the main hero and copies.
		UnitList.Where(e => e.Team == MFDefine.TEAM.FRIEND).ToList().ForEach(e => e.Revive());
	}

	/// <summary>
	/// 유닛 조립.
	/// </summary>
	/// <param name="mix_row"></param>
	/// <param name="caller"></param>
	public void MixUnit(GoogleFu.MFMixRow mix_row, UnitBase caller)
	{		
		string mix_unit_id = mix_row._id;

		Vector3 mix_pos = Vector3.zero;
		List<string> mtrl_unit_id_list = mix_row._materialunitlist.ToList();
		// List.Remove drops only the first match, so the caller counts as one of the materials and
		// a second material with the same id must still be found on the field.
		mtrl_unit_id_list.Remove(caller.OrgID);

		List<UnitBase> mtrl_units = new List<UnitBase>();

		foreach(string mtrl_id in mtrl_unit_id_list)
		{
			if(mtrl_id == string.Empty)
			{
				continue;
			}

			// 조각난 몬스터를 먼저 찾는다.
			List<UnitBase> mtrl_unit_list = UnitList.Where(e => e != caller &&
			                                                    e.OrgID == mtrl_id &&
			                                                    e.Team == MFDefine.TEAM.FRIEND &&															
																												  !e.IsCopy).OrderBy(e => e.IsMutant).ToList();
			// Among friendly non-copy candidates, already sorted with non-mutants first, a dead
			// one is taken before a living one; otherwise the first of the sorted list is used.
			UnitBase unit = mtrl_unit_list.Find(e => e.IsDead);

			if(unit == null)
			{
				if(mtrl_unit_list.Count > 0)
				{
					unit = mtrl_unit_list[0];
				}
			}

			// A material id with no matching unit is logged and skipped, and the mix still goes
			// ahead with the units that were found.
			if(unit == null)
			{
				Debug.Log(mtrl_id);
				continue;
			}

			// 재료가 되는 유닛을 모두 caller쪽으로 이동시킨다.			
			if(mix_pos != Vector3.zero)
			{
				mix_pos += (unit.transform.position - mix_pos) * 0.5f;
			}
			else
			{
				mix_pos = unit.transform.position;
			}

			mtrl_units.Add(unit);
		}

		foreach(UnitBase unit in mtrl_units)
		{
			// Each material is dragged to the caller with the same completion callback, and the
			// mix result is built inside that callback.
			MoveDrag move_drag = unit.LogicTranslation as MoveDrag;
			move_drag.SetTaken(caller.gameObject, 7.0f, false, delegate
			                                                   {															
																																if(caller != null)
																																{																	
			                                                    		// The position is read before caller.Remove so the
			                                                    		// new unit can appear where the caller stood.
			                                                    		Vector3 last_pos = caller.transform.position;

			                                                    		caller.Remove();
						                                                	UnitList.Remove(caller);

			                                                    		foreach(UnitBase mtrl_unit in mtrl_units)
			                                                    		{
			                                                    			if(mtrl_unit == null)
			                                                    			{
			                                                    				Debug.LogError("Mtrl unit is null.");
			                                                    			}
			                                                    			else
			                                                    			{
																																			mtrl_unit.Remove();					
																																			UnitList.Remove(mtrl_unit);
			                                                    			}
			                                                    		}
            																									
			                                                    		// mutant
			                                                                string new_unit_id = mix_row._id;
			                                                                int new_unit_level = 1;				                                                    	
				                                                    	// The mutant result is rolled only when the row
				                                                    	// names a mutant unit and has a positive chance;
				                                                    	// with _mutantpercent 5, a roll in [0, 100) below 5
				                                                    	// swaps the id, about one time in twenty.
				                                                    	if(mix_row._mutantunit != string.Empty &&
				                                                    	   mix_row._mutantpercent > 0.0f &&
				                                                    	   UnityEngine.Random.Range(0.0f, 100.0f) < mix_row._mutantpercent)
				                                                    	{
				                                                    		new_unit_id = mix_row._mutantunit;
				                                                    	}

			                                                    		GoogleFu.MFUnitRow new_unit_row = GoogleFu.MFUnit.Instance.Rows.Find(e => e._id == new_unit_id);

			                                                    		// new_unit_level is passed as 1, but SpawnUnit
			                                                    		// replaces it through CheckMutant for a friendly
			                                                    		// non-player row.
			                                                    		UnitBase new_unit = SpawnUnit(new_unit_id, new_unit_level, MFDefine.TEAM.FRIEND);
			                                                    		if(new_unit != null)
			                                                    		{
			                                                    			ResourceLoader.QuickInstantiate("Sound/SndFX_GetUnit");

			                                                    			new_unit.transform.position = last_pos;

			                                                    			MFUtil.ShowText(MFUtil.Translation(new_unit_row._name),
			                                                    			                new Color(112.0f/255.0f, 158.0f/255.0f, 188.0f/255.0f),
			                                                    			                new_unit.transform.position + Vector3.up, 
			                                                    			                0.0f, 
			                                                    			                MFUtil.INGAME_TEXT_OPTION.EXPAND);

			                                                    			if(new_unit.IsMutant)
			                                                    			{
			                                                    				SoundManager.PlayMixMutantSnd();
			                                                    				MissionManager.instance.OnSpawnMutant();
			                                                    			}
			                                                    			else SoundManager.PlayMixFinishSnd();

			                                                    			// The mixed unit becomes the game's last selected
			                                                    			// unit.
			                                                    			GameManager.instance.LastSelectedUnit = new_unit;

			                                                    			// 조립 된 유닛에 이펙트 표시.
			                                                    			if(new_unit.IsMutant)
			                                                    			{
			                                                    				ResourceLoader.QuickInstantiate("Effect/Old/fx_mix_mutant",
																																							new_unit.transform.position, Quaternion.identity);
			                                                    			}
			                                                    			else
			                                                    			{
			                                                    				ResourceLoader.QuickInstantiate("Effect/Old/fx_mix",
																																							new_unit.transform.position, Quaternion.identity);	
			                                                    			}

			                                                    			// 임무를 통한 경험치 획득
													                        MissionManager.instance.OnMix();

			                                                    			// Coins are taken only after a unit was actually
			                                                    			// spawned.
			                                                    			PlayerManager.UseCoin(mix_row._price);
			                                                    			// EventOnUnitMixed is raised last, after coins are
			                                                    			// spent and the mission counter is updated.
			                                                    			if(EventOnUnitMixed != null)
			                                                    			{
			                                                    				EventOnUnitMixed(new_unit);
			                                                    			}
			                                                    		}
																																}																												
																																else
																																{
																																	Debug.LogError("Caller is null");
																																}
					                                                    	});


		}		
	}

	/// <summary>
	/// 변종 유무 체크.
	/// </summary>
	/// <param name="new_unit_row"></param>
	/// <returns></returns>
	public int CheckMutant(GoogleFu.MFUnitRow new_unit_row)
	{
		int new_unit_level = 1;
		PlayerManager.PlayerAssetInfo player_info = PlayerManager.GetPlayerAsset();

		// For a normal unit the player's record is looked up under the id of the mutant row with
		// the same grade and race, so normal and mutant units of one kind share that record's
		// level.
		string mutant_id = new_unit_row._id;
		if(!new_unit_row._ismutant)
		{			
			GoogleFu.MFUnitRow mutant_row = GoogleFu.MFUnit.Instance.Rows.Find(e => e._ismutant &&
			                                           												e._grade == new_unit_row._grade &&
			                                           												e._race == new_unit_row._race);
			if(mutant_row == null)
			{
				Debug.LogError("could not find mutant_info : " + new_unit_row._id);
				// With no matching mutant row the method returns 0, and SpawnUnit uses 0 as the
				// level.
				return 0;
			}

			mutant_id = mutant_row._id;
		}

		PlayerManager.PlayerMutant mutant_info = player_info.PlayerMutants.Find(e => e.MutantID == mutant_id);
		
		// The first time a mutant unit is spawned, a record at level 1 is added, a guide message
		// is queued and the collection view is refreshed or flagged as new.
		if(new_unit_row._ismutant && (mutant_info == null))
		{
			PlayerManager.PlayerMutant new_mutant = new PlayerManager.PlayerMutant(new_unit_row._id, 1);
			player_info.PlayerMutants.Add(new_mutant);

			// 안내 메시지.
			UIContentMain main_ui=UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
        	if(main_ui != null)
        	{
          		main_ui.AddGuideMessage(MFUtil.Translation("NEW_MUTANT_GUIDE",

																					new string[]
																					{
            		                    	MFUtil.Translation(new_unit_row._name)
            	                			}), 5.0f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
        	}

			// 신규 등장 컬렉션 표시
			UiForm ui_collection = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.COLLECTION);
        	// An open collection view is refreshed at once; otherwise the main view shows the
        	// new-collection mark.
        	if(ui_collection.IsActivated())
        	{
        		ui_collection.RefreshUI();
        	}
        	else if(main_ui != null)
        	{
						main_ui.SetVisibleNewCollection(true);
       	}

			// 통계
			GlobalStatManager.instance.RefreshData();
		}
		else
		{
			if(mutant_info == null)
			{
				// Units whose player has no record yet spawn at level 1.
				return 1;
			}

			new_unit_level = mutant_info.MutantLevel;
		}

		// The level is capped at 10: a record at MutantLevel 14 yields 10.
		return Mathf.Min(new_unit_level, 10);
	}

	/// <summary>
	/// 유닛 확인.
	/// </summary>
	/// <returns></returns>
	public bool IsExistUnit()
	{
		// The main hero does not count, so this is true only when at least one other friendly unit
		// is alive in the list.
		return UnitList.Count(e => e.Team == MFDefine.TEAM.FRIEND && !e.IsMainUnit) > 0;
	}

	public bool IsExistUnit(string unit_id)
	{
		return IsExistUnit(unit_id, 1);
	}

	public bool IsExistUnit(string unit_id, int count)
	{
		// The count is inclusive and skips copies: with count 2, two friendly non-copy units with
		// this ID return true.
		return UnitList.Count(e => e.ID == unit_id && e.Team == MFDefine.TEAM.FRIEND && !e.IsCopy) >= count;
	}

	public bool IsExistUnitAsOrg(string org_id, int count)
	{
		// This matches OrgID instead of ID, so units built from the same original can be counted
		// together.
		return UnitList.Count(e => e.OrgID == org_id && e.Team == MFDefine.TEAM.FRIEND && !e.IsCopy) >= count;
	}

	/// <summary>
	/// 유닛 정보 가져옴.
	/// </summary>
	/// <param name="unit_id"></param>
	/// <returns></returns>
	public GoogleFu.MFUnitRow GetUnitRowByID(string unit_id)
	{
		return GoogleFu.MFUnit.Instance.GetRow(unit_id);
	}

	/// <summary>
	/// 유닛 정보 가져옴.
	/// </summary>
	/// <param name="unit_id"></param>
	/// <returns></returns>
	public UnitDescription GetUnitDescByID(string unit_id)
	{
		// Callers get null for an unknown id, and every spawn path here checks for that.
		if(UnitDescription.UnitDescriptionMap.ContainsKey(unit_id))
		{
			return UnitDescription.UnitDescriptionMap[unit_id];
		}
		Debug.LogError("could not find unit_description : " + unit_id);
		return null;
	}

	/// <summary>
	/// 종족 별 유닛 리스트 가져옴.
	/// </summary>
	/// <param name="race_id"></param>
	/// <returns></returns>
	public List<UnitBase> GetUnitListByRaceType(int race_id, MFDefine.TEAM team)
	{		
		return UnitList.Where(e => e.RaceID == race_id && e.Team == team).ToList();
	}

	/// <summary>
	/// 보석 별 유닛 리스트 가져옴..
	/// </summary>
	/// <param name="race_id"></param>
	/// <returns></returns>
	public List<UnitBase> GetUnitListByGemRaceType(int race_id, MFDefine.TEAM team)
	{
		return UnitList.Where(e => (int)e.GemRaceType == race_id && e.Team == team).ToList();
	}		

	/// <summary>
	/// ID 별 유닛 리스트 가져옴.
	/// </summary>
	/// <param name="unit_id"></param>
	/// <param name="team"></param>
	/// <returns></returns>
	public List<UnitBase> GetUnitListByID(string unit_id, MFDefine.TEAM team)
	{
		return UnitList.Where(e => e.ID == unit_id && e.Team == team).ToList();
	}

	/// <summary>
	/// 유닛 수를 가져옴.
	/// </summary>
	/// <returns></returns>
	public int GetUnitCount(MFDefine.TEAM team)
	{
		return UnitList.Count(e => e.Team == team && !e.IsCopy);
	}

	/// <summary>
	/// 특정 팀의 유닛 1명을 얻는다.
	/// </summary>
	/// <param name="team"></param>
	/// <returns></returns>
	public UnitBase GetTargetUnitBySide(MFDefine.TEAM team)
	{
		// Only units whose IsEnableBeTarget returns true are candidates, and an empty list yields
		// null.
		List<UnitBase> target_list = UnitList.Where(e => e.Team == team && e.IsEnableBeTarget()).ToList();

		if(target_list.Count == 0)
		{
			return null;
		}

		// The integer Random.Range excludes its upper bound, so the index always stays within the
		// list.
		return target_list[UnityEngine.Random.Range(0, target_list.Count)];
	}

	/// <summary>
	/// 랜덤 유닛 1개를 생성.
	/// </summary>
	/// <param name="team"></param>
	/// <param name="grade_level"></param>
	/// <param name="allow_mutant"></param>
	/// <returns></returns>
	public UnitBase SpawnRandomUnit(MFDefine.TEAM team, int grade_level, bool allow_mutant)
	{
		// 기본적으로 일반 유닛이 소환되도록 한다(mutant 소환 방지)
		if(allow_mutant && UnityEngine.Random.Range(0, 100) > 0)
		{
			allow_mutant = false;
		}	

		GoogleFu.MFUnitRow target_unit_row = null;
		if(grade_level == -1)
		{
			// 유닛 데이타 테이블에서 조건에 맞는 유닛들을 모두 가져온다 - 등급을 지정하지 않을 경우.
			int stage_number = StageManager.CurrentStageInfo == null ? 1 : StageManager.CurrentStageInfo.StageNumber;			
			int check_spawn_percent = UnityEngine.Random.Range(0, 100);
			List<GoogleFu.MFUnitRow> unit_list = null;

			if(!allow_mutant)
			{
				// With no grade given, every non-player and player row of the team can be picked,
				// as long as its _checkspawnpercent is at least the roll; a roll of 40 keeps rows
				// with 40 or more.
				unit_list = GoogleFu.MFUnit.Instance.Rows.Where(e => !e._ismutant &&
                                                         e._team == (int)team && !(check_spawn_percent > e._checkspawnpercent))
                                                         .ToList();

			}
			else
			{
				unit_list = GoogleFu.MFUnit.Instance.Rows.Where(e => e._ismutant
																				&& e._team == (int)team && !(check_spawn_percent > e._checkspawnpercent))
																				.ToList();
			}
			
			target_unit_row = unit_list[UnityEngine.Random.Range(0, unit_list.Count)];
		}
		else
		{
			// 유닛 데이타 테이블에서 조건에 맞는 유닛들을 모두 가져온다.
			int stage_number = StageManager.CurrentStageInfo == null ? 1 : StageManager.CurrentStageInfo.StageNumber;

			int check_spawn_percent = UnityEngine.Random.Range(0, 100);
			List<GoogleFu.MFUnitRow> unit_list = null;
			if(!allow_mutant)
			{
				// With a grade given, player-character rows are excluded as well, and the same
				// spawn-percent roll applies.
				unit_list = GoogleFu.MFUnit.Instance.Rows.Where(e => e._grade == grade_level
				                                                   && !e._ismutant
				                                                && e._team == (int)team
				                                                && !e._ispc && !(check_spawn_percent > e._checkspawnpercent))
				                                                .ToList();
			}
			else
			{
				unit_list = GoogleFu.MFUnit.Instance.Rows.Where(e => e._grade == grade_level
				                                                   && e._ismutant
				                                                && e._team == (int)team
				                                                   &&!e._ispc && !(check_spawn_percent > e._checkspawnpercent))
				                                                .ToList();
			}

			target_unit_row = unit_list[UnityEngine.Random.Range(0, unit_list.Count)];
		}


		string unit_id = target_unit_row._id;

		// These two ids switch to their "_M" variants when a roll from 0 to 9 is below 3, three
		// times in ten.
		if(unit_id == "DEVELOPER_ALPHA_D" && UnityEngine.Random.Range(0,10) < 3)
		{
			unit_id = "DEVELOPER_ALPHA_D_M";
		}
		else if(unit_id == "DEVELOPER_BETA_D" && UnityEngine.Random.Range(0,10) < 3)
		{
			unit_id = "DEVELOPER_BETA_D_M";
		}

		// Only for developer
		if(Application.platform == RuntimePlatform.WindowsEditor && team == MFDefine.TEAM.FRIEND && 
		   GameManager.instance.SpawnUnitID != string.Empty)
		{
			return SpawnUnit(GameManager.instance.SpawnUnitID, team);
		}

		return SpawnUnit(unit_id, 1, team);
	}

	/// <summary>
	/// 지정한 유닛을 생성. Note: 레벨은 1
	/// </summary>
	/// <param name="unit_id"></param>
	/// <returns></returns>
	public UnitBase SpawnUnit(string unit_id, MFDefine.TEAM team)
	{
		int unit_level = 1;
		return SpawnUnit(unit_id, unit_level, team);
	}

	/// <summary>
	/// 지정한 유닛을 생성.
	/// </summary>
	/// <param name="unit_id"></param>
	/// <param name="level"></param>
	/// <returns></returns>
	public UnitBase SpawnUnit(string unit_id, int level, MFDefine.TEAM team)
	{
		UnitDescription unit_desc = GetUnitDescByID(unit_id);

		// The level argument is overridden for friendly non-player units, so it only takes effect
		// for enemies and player-character rows.
		if(team == MFDefine.TEAM.FRIEND && unit_desc != null && !unit_desc.UnitDataRow._ispc)
		{
			level = CheckMutant(unit_desc.UnitDataRow);
		}		

		if(unit_desc == null)
		{
			Debug.LogError("could not find unit_description : " + unit_id);
			return null;
		}

		GameObject obj_unit = ResourceLoader.QuickInstantiate(unit_desc.UnitDataRow._prefab);
		if(obj_unit == null)
		{
			Debug.LogError(unit_id + " - invalid prefab path: " + unit_desc.UnitDataRow._prefab);
			return null;
		}

		// Every unit is parented under this manager, which keeps all spawned units together under
		// its transform.
		obj_unit.transform.parent = transform;

		if(team == MFDefine.TEAM.FRIEND)
		{
			FriendUnit unit = obj_unit.AddComponent<FriendUnit>();
			unit.Initialize(unit_desc, level, team);
			UnitList.Add(unit);

			// The spawn event is raised after the unit is initialized and listed, so listeners see
			// a registered unit.
			EventOnUnitSpawned(unit);

			return unit;

		}
		else if(team == MFDefine.TEAM.ENEMY)
		{		
			EnemyUnit unit = obj_unit.AddComponent<EnemyUnit>();
			unit.Initialize(unit_desc, level, team);
			UnitList.Add(unit);

			EventOnUnitSpawned(unit);

			return unit;
		}

		// Teams other than FRIEND and ENEMY return null.
		return null;
	}

	/// <summary>
	/// 해당 유닛을 복사해서 소환하고 복사본 유닛을 생성한다.
	/// </summary>
	/// <param name="unit"></param>
	/// <returns></returns>
	public UnitBase SpawnCopyUnit(UnitBase unit, float life_time)
	{
		UnitBase copied_unit = SpawnCopyUnit(unit, unit.Team, life_time);
		if(copied_unit == null)
		{
			return null;
		}

		// The copy is lifted half a unit above the source so the two do not overlap exactly.
		copied_unit.transform.position = unit.transform.position + (Vector3.up * 0.5f);
		return copied_unit;
	}

	/// <summary>
	/// 유닛을 한개 복제한다.
	/// </summary>
	/// <param name="unit"></param>
	/// <param name="team"></param>
	/// <param name="life_time"></param>
	/// <returns></returns>
	public UnitBase SpawnCopyUnit(UnitBase unit, MFDefine.TEAM team, float life_time)
	{
		// The copy keeps the source's ID and level and records the source as its owner.
		return SpawnCopyUnit(unit.ID, unit.Level, team, life_time, unit);
	}

	/// <summary>
	/// 해당 unit_id, team, life_time의 복제 유닛을 생성한다.
	/// </summary>
	/// <param name="unit_id"></param>
	/// <param name="unit_level"></param>
	/// <param name="team"></param>
	/// <param name="owner"></param>
	/// <param name="life_time"></param>
	/// <returns></returns>
	public UnitBase SpawnCopyUnit(string unit_id, int unit_level, MFDefine.TEAM team, float life_time, UnitBase owner = null)
	{
		UnitDescription unit_desc = GetUnitDescByID(unit_id);
		if(unit_desc == null)
		{
			Debug.LogError("could not find unit_description : " + unit_id);
			return null;
		}

		GameObject obj_unit = ResourceLoader.QuickInstantiate(unit_desc.UnitDataRow._prefab);
		obj_unit.transform.parent = transform;

		// Copies skip CheckMutant and raise no spawn event, and most counting queries here leave
		// them out through IsCopy.
		CopyUnit unit = obj_unit.AddComponent<CopyUnit>();
		unit.Initialize(unit_desc, unit_level, team, life_time, owner);
		UnitList.Add(unit);

		return unit;
	}

	/// <summary>
	/// 경험치를 지급한다.
	/// </summary>
	/// <param name="exp_amount"></param>
	public void GiveExp(int exp_amount)
	{

	}
}

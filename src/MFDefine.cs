/*
 * Gathers the game's shared enums and constants, and maps each skill name to its level table and
 * the component type that runs it. The map is filled once when the class is first used and is read
 * only through GetSkillData. Every SKILLS and PLAYER_SKILL member except INVALID has a map key of
 * the same name, so its ToString() can serve as the lookup key. Enum numbers follow declaration
 * order, and some appear as plain integers in the data tables, so reordering members changes what
 * those tables mean.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// The game's constants, enums and skill registry.
/// </summary>
public static class MFDefine
{
	/// <summary>
	/// INVALID is 0, so a TEAM field that is never assigned reads as INVALID.
	/// </summary>
	public enum TEAM { INVALID = 0, FRIEND = 1, ENEMY = 2 }

	/// <summary>
	/// The team column of mutant rows: anchor mutants are the friendly mutants the player collects.
	/// </summary>
	public enum UNIT_TEAM { INVALID = 0, ANCHORMUTANT = 1 }

	public enum UI_CONTENT_TYPE
	{
		/// <summary>
		/// Members after NONE count up from 1 in the order written, so inserting one renumbers
		/// every member after it; WAIT, for one, is 26.
		/// </summary>
		NONE = 0, UNIT_INFO, MAIN, UPGRADE, COLLECTION, ADVERTISE, ACTIVE_SKILL_INFO, PLAYER_SKILL, LOADING, MISSION, FAIL,
		STORE, DIFFICULTY, SUCCESS, POPUP_MESSAGE, OPTION, TUTORIAL, EXIT, REVIVE, NEXT_STAGE, UNIT_DETAIL, SELECT_LANGUAGE,
		MIX_GEM, TOUCH_GUIDE, GEM_DETAIL, VERSION_REWARD, WAIT, HELP, GUIDE_BOOK, GEM_MENU, NOTICE,
	}

	public enum SKILLS
	{
		/// <summary>
		/// Every member but INVALID has a SkillDataMap key of the same name, so
		/// GetSkillData(skill.ToString()) finds it, while INVALID gives null.
		/// </summary>
		INVALID = 0, HEAL, REGENERATE, REVIVE, REBIRTH, PERFECT_CURE, POISON, CRITICAL_BOOSTER, DEFENCE_BOOSTER, SPEED_BOOSTER,
		UNBEATABLE, REFLECTION_BARRIER, IGNORE_BARRIER, CAPTURE, CROW_CRASH, PUMPACTION_FIRE,
	}

	/// <summary>
	/// The seven player skills are 0 to 6, as UIContentPlayerSkill, UIContentUpgrade and the ad reward count them.
	/// </summary>
	public enum PLAYER_SKILL
	{
		/// <summary>
		/// Each of the seven skill names is a SkillDataMap key. INVALID comes last as 7, so an
		/// unassigned PLAYER_SKILL reads as COIN_BOOSTER rather than INVALID.
		/// </summary>
		COIN_BOOSTER = 0, CRASH, CRITICAL_BOOSTER_ALL, DEFENCE_BOOSTER_ALL, GLOBAL_HEAL, SPEED_BOOSTER_ALL, UNBEATABLE_ALL,
		INVALID,
	}

	/// <summary>
	/// GOLD and COIN are the same currency, the player's coins.
	/// </summary>
	public enum PRICE_TYPE { NONE = 0, GOLD, JEWEL, SOUL_STONE, COIN, COIN_BY_WAVE, SKILL, OTHER }

	/// <summary>
	/// D is 0 and SSS is 6; the grade colours and names below cover D to SS.
	/// </summary>
	public enum UNIT_GRADE { D = 0, C, B, A, S, SS, SSS }

	public enum GEM_GRADE { NORMAL = 0, MAGIC, RARE, UNIQUE, LEGEND, EPIC }

	public enum GLOBAL_STAT_TYPE { CRITICAL = 0, CRASH, DPS, HP, BOSS_DAMAGE, COIN, RANDOM_PACK, ETC }

	/// <summary>
	/// Mission types are 1 to 14; FAIL_COUNT (10) and SUCCESS_COUNT (11) are never listed.
	/// </summary>
	public enum MISSION_TYPE
	{
		INVALID = 0, GAMBLE_COUNT, MIX_COUNT, MUTANT_COUNT, STAGE_CLEAR_COUNT, CLEAR_BOSS_COUNT, DPS_UPGRADE_COUNT,
		HP_UPGRADE_COUNT, SKILL_UPGRADE_COUNT, AQUIRE_COIN_TOTAL_AMOUNT, FAIL_COUNT, SUCCESS_COUNT, KARMA_COUNT,
		AQUIRE_RANDOMBOX_COUNT, MIX_GEM_COUNT,
	}

	public enum MISSION_STATE { PROGRESS = 0, ENABLE_FINISH, FINISHED }

	public enum LANGUAGE { NONE = 0, KR, JP, EN, IT, ID, TH, INVALID }

	public enum DIFFICULTY { EASY = 0, NORMAL, HARD }

	public enum TUTORIAL_TYPE { GAMBLE = 0, ENABLE_MIX }

	/// <summary>
	/// MFStageTalk lines begin with the speaker as one of these numbers, 0 to 3, so reordering
	/// members changes who speaks.
	/// </summary>
	public enum TALK_IDENTIFIER { MAIN_FRIEND = 0, MAIN_ENEMY, RANDOM_FRIEND, RANDOM_ENEMY }

	public enum RACE { HUMAN = 0, ANGEL, DEVIL, DRAGON, ELF, PHOENIX, SPIRIT, ETC }

	/// <summary>
	/// RACE_TYPE has RACE's members at the same numbers plus INVALID at -1, so casting a RACE value
	/// to RACE_TYPE keeps its meaning.
	/// </summary>
	public enum RACE_TYPE { INVALID = -1, HUMAN = 0, ANGEL, DEVIL, DRAGON, ELF, PHOENIX, SPIRIT, ETC }

	/// <summary>
	/// Unlike the constants around it, this is a settable static that starts at EN.
	/// </summary>
	public static LANGUAGE Language = LANGUAGE.EN;

	/// <summary>
	/// This is the free build.
	/// </summary>
	public const bool IsPaidVersion = false;

	/// <summary>
	/// A property, not a cached field: each read looks the UNIQ_ID row up again through
	/// GlobalDefine.Instance.GetRow.
	/// </summary>
	public static GlobalDefineRow GlobalData { get { return GlobalDefine.Instance.GetRow(GlobalDefine.rowIds.UNIQ_ID); } }

	/// <summary>
	/// Color is a struct, which C# does not allow as const, hence static readonly. Each channel
	/// runs from 0 to 1, and alpha is 1.
	/// </summary>
	public static readonly Color SSGradeColor = new Color(1f, 0.3f, 0.3f);
	public static readonly Color SGradeColor = new Color(1f, 0.6f, 0f);
	public static readonly Color AGradeColor = new Color(0.8f, 0.3f, 1f);
	public static readonly Color BGradeColor = new Color(0.2f, 0.6f, 1f);
	public static readonly Color CGradeColor = new Color(0.3f, 0.9f, 0.3f);
	public static readonly Color DGradeColor = Color.white;

	/// <summary>
	/// The display names run Normal, Magic, Rare, Unique, Legend for D to S, the same words as
	/// GEM_GRADE's NORMAL to LEGEND, with Mythic for SS.
	/// </summary>
	public const string SSGradeName = "Mythic";
	public const string SGradeName = "Legend";
	public const string AGradeName = "Unique";
	public const string BGradeName = "Rare";
	public const string CGradeName = "Magic";
	public const string DGradeName = "Normal";

	/// <summary>
	/// A skill's table and the component that runs it.
	/// </summary>
	public class SkillData
	{
		/// <summary>
		/// The table's shared singleton Instance itself, so rows read through it are the same
		/// objects the table class serves.
		/// </summary>
		public IGoogleFuDB DB;
		/// <summary>
		/// A Type rather than an instance, so one map entry serves every caller.
		/// </summary>
		public System.Type SkillType;

		public SkillData(IGoogleFuDB db, System.Type skill_type)
		{
			DB = db;
			SkillType = skill_type;
		}
	}

	/// <summary>
	/// Every name a skill goes by: the SKILLS and PLAYER_SKILL values, the player skill table's
	/// _uselogic and the unit level table's skill columns.
	/// </summary>
	static readonly Dictionary<string, SkillData> SkillDataMap = new Dictionary<string, SkillData>()
	{
		{ "ASSERT", new SkillData(MFSkillAssert.Instance, typeof(SkillAssert)) },
		{ "BUTTERFLY", new SkillData(MFSkillButterFly.Instance, typeof(SkillButterFly)) },
		{ "CAPTURE", new SkillData(MFSkillCapture.Instance, typeof(SkillCapture)) },
		{ "COIN_BOOSTER", new SkillData(MFSkillCoinBooster.Instance, typeof(SkillCoinBooster)) },
		{ "COPY", new SkillData(MFSkillCopy.Instance, typeof(SkillCopy)) },
		{ "CRASH", new SkillData(MFSkillCrash.Instance, typeof(SkillCrash)) },
		{ "CRITICAL_ARROW", new SkillData(MFSkillCriticalArrows.Instance, typeof(SkillCritialArrow)) },
		{ "CRITICAL_BOOSTER", new SkillData(MFSkillCriticalBooster.Instance, typeof(SkillCriticalBooster)) },
		{ "CRITICAL_BOOSTER_ALL", new SkillData(MFSkillCriticalBoosterAll.Instance, typeof(SkillCriticalBoosterAll)) },
		{ "CROW_CRASH", new SkillData(MFSkillCrowCrash.Instance, typeof(SkillCrowCrash)) },
		{ "CYCLOPS", new SkillData(MFSkillCyclops.Instance, typeof(SkillCyclops)) },
		{ "DEFENCE_BOOSTER", new SkillData(MFSkillDefenceBooster.Instance, typeof(SkillDefenceBooster)) },
		{ "DEFENCE_BOOSTER_ALL", new SkillData(MFSkillDefenceBoosterAll.Instance, typeof(SkillDefenceBoosterAll)) },
		{ "DRAGON_SOUL", new SkillData(MFSkillDragonSoul.Instance, typeof(SkillDragonSoul)) },
		{ "FEATHER_BUFF", new SkillData(MFSkillFeatherBuff.Instance, typeof(SkillFeatherBuff)) },
		{ "GLOBAL_HEAL", new SkillData(MFSkillGlobalHeal.Instance, typeof(SkillGlobalHeal)) },
		{ "GRAVITY_CONTROL", new SkillData(MFSkillGravityControl.Instance, typeof(SkillGravityControl)) },
		{ "GROUP_HEAL", new SkillData(MFSkillGroupHeal.Instance, typeof(SkillGroupHeal)) },
		{ "GROUP_REBIRTH", new SkillData(MFSkillGroupRebirth.Instance, typeof(SkillGroupRebirth)) },
		{ "HEAL", new SkillData(MFSkillHeal.Instance, typeof(SkillHeal)) },
		{ "HELL_FIRE", new SkillData(MFSkillHellFire.Instance, typeof(SkillHellFire)) },
		{ "HERO_POTION", new SkillData(MFSkillHeroPotion.Instance, typeof(SkillHeroPotion)) },
		{ "HIDE", new SkillData(MFSkillHide.Instance, typeof(SkillHide)) },
		{ "ICE_METEO", new SkillData(MFSkillIceMeteo.Instance, typeof(SkillIceMeteo)) },
		{ "IGNORE_BARRIER", new SkillData(MFSkillIgnoreBarrier.Instance, typeof(SkillIgnoreDamage)) },
		{ "KNIGHT_ATTACK", new SkillData(MFSkillKnightAttack.Instance, typeof(SkillKnightAttack)) },
		{ "METEO", new SkillData(MFSkillMeteo.Instance, typeof(SkillMeteo)) },
		{ "PERFECT_CURE", new SkillData(MFSkillPerfectCure.Instance, typeof(SkillPerfectCure)) },
		{ "PERFECT_CURE_ALL", new SkillData(MFSkillPerfectCureAll.Instance, typeof(SkillPerfectCureAll)) },
		{ "POISON", new SkillData(MFSkillPoison.Instance, typeof(SkillPoison)) },
		{ "PUMPACTION_FIRE", new SkillData(MFSkillPumpAction.Instance, typeof(SkillPumpAction)) },
		{ "REBIRTH", new SkillData(MFSkillRebirth.Instance, typeof(SkillRebirth)) },
		{ "REFLECTION_BARRIER", new SkillData(MFSkillReflectionBarrier.Instance, typeof(SkillReflectionBarrier)) },
		{ "REGENERATE", new SkillData(MFSkillRegenerate.Instance, typeof(SkillRegenerate)) },
		{ "REVIVE", new SkillData(MFSkillRevive.Instance, typeof(SkillRevive)) },
		{ "ROTATE_HEAL", new SkillData(MFSkillRotateHeal.Instance, typeof(SkillRotateHeal)) },
		{ "SPEED_BOOSTER", new SkillData(MFSkillSpeedBooster.Instance, typeof(SkillSpeedBooster)) },
		{ "SPEED_BOOSTER_ALL", new SkillData(MFSkillSpeedBoosterAll.Instance, typeof(SkillSpeedBoosterAll)) },
		{ "SPREAD_GOLD", new SkillData(MFSkillSpreadGold.Instance, typeof(SkillSpreadGold)) },
		{ "UNBEATABLE", new SkillData(MFSkillUnBeatable.Instance, typeof(SkillUnBeatable)) },
		{ "UNBEATABLE_ALL", new SkillData(MFSkillUnBeatableAll.Instance, typeof(SkillUnBeatableAll)) },
		{ "WATER_CONNON", new SkillData(MFSkillWaterCannon.Instance, typeof(SkillWaterCannon)) },
	};

	/// <summary>
	/// Null for a name that no skill goes by.
	/// </summary>
	public static SkillData GetSkillData(string skill_name)
	{
		// Keys compare case-sensitively, so "heal" misses where "HEAL" hits. The water cannon
		// entry is keyed "WATER_CONNON", exactly as written in the map. A null name makes
		// TryGetValue throw ArgumentNullException instead of returning null.
		SkillData data;
		return SkillDataMap.TryGetValue(skill_name, out data) ? data : null;
	}
}

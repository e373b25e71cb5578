using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The text of every key the code passes to MFUtil.Translation, one row a key, in the columns
	/// kr, jp, en, it, id, th (the LANGUAGE values). The row has no key column, so rowNames holds
	/// the keys one-for-one with Rows, in the same order. Every column holds the English text;
	/// "{0}", "{1}" take the arguments the caller passes.
	/// </summary>
	public sealed class MFLocalization : IGoogleFuDB
	{
		public string[] rowNames = new string[] {
"ACHIEVE_STAGE",
"ADD_COIN_REWARD",
"ADD_RANDOM_PACK",
"AD_FREE_GOLD",
"AD_FREE_MESSAGE",
"AD_MESSAGE",
"AQUIRE_SOUL_STONE",
"AUTO_MOVE_NEXTSTAGE",
"BOSS_APPEAR",
"BOSS_APPEAR_NEXT_STAGE",
"CHEERUP_DEVELOPER",
"CLOSE",
"COIN",
"COLLECTION",
"COLLECTION_DESC_TEXT",
"COLLECTION_RATE",
"CONFIRM_KARMA",
"CONFIRM_RESET",
"CONSUME_DIAMOND",
"CRASH",
"CRITICAL",
"CRITICAL_RATE",
"CURRENT_BOSS_DAMAGE",
"CURRENT_COIN_BONUS",
"CURRENT_CRASH_BONUS",
"CURRENT_CRITICAL",
"CURRENT_DPS",
"CURRENT_GAMBLE_BONUS",
"CURRENT_HP",
"DEFENCE",
"DEFENSIVE",
"DESCRIPTION",
"DETAIL_INFO",
"DPS",
"DPS_INFO",
"EASY",
"EMPTY_AQUIRED_SUMMONS",
"EQUIP",
"EQUIP_GEM",
"EVADE",
"EVADE_RATE",
"FAIL_TEXT",
"FAIL_TEXT_DESC",
"FINISH_TEXT_DESC",
"FORUM",
"FULL_SS",
"FULL_TOTAL_SS",
"FULL_TOTAL_SSS",
"GEM",
"GEM_GRADE_NORMAL",
"GEM_GRADE_MAGIC",
"GEM_GRADE_RARE",
"GEM_GRADE_UNIQUE",
"GEM_GRADE_LEGEND",
"GEM_GRADE_EPIC",
"GEM_INFO",
"GEM_RELEASED",
"GIVEME_STAR",
"GLOBAL_HEAL",
"GRADE",
"GROGGY",
"GUIDE_BOOK_DESC",
"GUIDE_CRASH",
"GUIDE_CRITICAL_BOOSTER_ALL",
"GUIDE_DEFENCE_BOOSTER_ALL",
"GUIDE_GLOBAL_HEAL",
"GUIDE_INVINCIBLE",
"GUIDE_LUCKY",
"GUIDE_REFLECTION_BARRIER_ALL",
"GUIDE_REVIVE",
"GUIDE_SLOW",
"GUIDE_SPEED_BOOSTER_ALL",
"HARD",
"HELP_COLLECTION",
"HELP_GAMBLE",
"HELP_GEM",
"HELP_KARMA",
"HELP_MIX",
"HELP_OPTION_DESC",
"HELP_TITLE",
"HELP_UPGRADE",
"HIGH_GRADE",
"HP",
"HP_INFO",
"INCREASE_BOSS_DAMAGE",
"INCREASE_CRASH_DAMAGE",
"INCREASE_CRITICAL_PERCENT",
"INCREASE_DPS",
"INCREASE_HP",
"INVINCIBLE",
"JEWEL",
"KARMA",
"LANGUAGE",
"LOAD_CLOUD_DATA",
"LOCK",
"LOW_GOLD",
"LOW_GRADE",
"LOW_SOULSTONE",
"LUCKY",
"MISSION",
"MISSION_AQUIRE_COIN_TOTAL_AMOUNT",
"MISSION_AQUIRE_RANDOMBOX_COUNT",
"MISSION_CLEAR_BOSS_COUNT",
"MISSION_DESC_TEXT",
"MISSION_DPS_UPGRADE_COUNT",
"MISSION_GAMBLE_COUNT",
"MISSION_HP_UPGRADE_COUNT",
"MISSION_KARMA_COUNT",
"MISSION_MIX_COUNT",
"MISSION_MIX_GEM_COUNT",
"MISSION_MUTANT_COUNT",
"MISSION_PROCESS",
"MISSION_SKILL_UPGRADE_COUNT",
"MISSION_STAGE_CLEAR_COUNT",
"MIX",
"MIX_CONDITION_DPS",
"MIX_INFO",
"MOVE_TO_NEXT_STAGE",
"MOVE_TO_NEXT_STAGE_QUESTION",
"MUTANT_COLLECTION",
"MUTE",
"MUTE_BGM",
"NAVER_CAFE",
"NEW_MUTANT_GUIDE",
"NEXT_DIFFICULTY",
"NO",
"NORMAL",
"NOTICE",
"NOTICE_DESC_32",
"OFFENSIVE",
"PURCHASE",
"QUESTION_REVIVE",
"QUIT",
"QUIT_DESC",
"QUIT_QUESTION",
"RESIST",
"RESULT_KARMA",
"RESULT_STAGE_CLEAR",
"RETRY",
"RETURN_TU_START",
"REWARD",
"REWARD_COIN",
"REWARD_SOULSTONE",
"REWARD_SOULSTONE_MULT",
"REWARD_SUMMONS_DESC",
"SAVE_CLOUD_DATA",
"SAVE_CLOUD_DESC",
"SCORE",
"SELL",
"SELL_CONFIRM_MESSAGE",
"SHARE_TEXT",
"SHARE_TO_FRIEND",
"SHARE_TO_FRIEND_DESC",
"SHOP",
"SKILL_INFO",
"SOUL_STONE",
"SPEED",
"STAGE",
"STAY_CURRENT_STAGE",
"STORE_DESC_TEXT",
"STUN",
"SUMMON",
"TALK_BOSS",
"TOTAL_DPS",
"TOTAL_HP",
"TUT_GAMBLE_SUMMON",
"TUT_USE_GOLD_ALL",
"UNLOCK_ACTIVE_SKILL",
"UPGRADE",
"UPGRADE_WND_TITLE",
"VERSION_SHARE_GUIDE",
"WAIT_FOR_SECOND",
"WARNING_USE_SKILL",
"WELCOME_CAFE",
"WELCOME_NAVER_CAFE",
"YES"
		};

		public List<MFLocalizationRow> Rows = new List<MFLocalizationRow>();
		public static MFLocalization Instance { get { return instance; } }
		static readonly MFLocalization instance = new MFLocalization();

		private MFLocalization()
		{
			Rows.Add(new MFLocalizationRow("Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}"));
			Rows.Add(new MFLocalizationRow("Coin reward", "Coin reward", "Coin reward", "Coin reward", "Coin reward", "Coin reward"));
			Rows.Add(new MFLocalizationRow("Summon luck +", "Summon luck +", "Summon luck +", "Summon luck +", "Summon luck +", "Summon luck +"));
			Rows.Add(new MFLocalizationRow("Free Gold", "Free Gold", "Free Gold", "Free Gold", "Free Gold", "Free Gold"));
			Rows.Add(new MFLocalizationRow("Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?"));
			Rows.Add(new MFLocalizationRow("Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?"));
			Rows.Add(new MFLocalizationRow("Soul Stone +1", "Soul Stone +1", "Soul Stone +1", "Soul Stone +1", "Soul Stone +1", "Soul Stone +1"));
			Rows.Add(new MFLocalizationRow("Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds"));
			Rows.Add(new MFLocalizationRow("Boss Appears!", "Boss Appears!", "Boss Appears!", "Boss Appears!", "Boss Appears!", "Boss Appears!"));
			Rows.Add(new MFLocalizationRow("The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!"));
			Rows.Add(new MFLocalizationRow("Cheer up the developers", "Cheer up the developers", "Cheer up the developers", "Cheer up the developers", "Cheer up the developers", "Cheer up the developers"));
			Rows.Add(new MFLocalizationRow("Close", "Close", "Close", "Close", "Close", "Close"));
			Rows.Add(new MFLocalizationRow("Coin", "Coin", "Coin", "Coin", "Coin", "Coin"));
			Rows.Add(new MFLocalizationRow("Collection", "Collection", "Collection", "Collection", "Collection", "Collection"));
			Rows.Add(new MFLocalizationRow("Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones."));
			Rows.Add(new MFLocalizationRow("Collected {0}%", "Collected {0}%", "Collected {0}%", "Collected {0}%", "Collected {0}%", "Collected {0}%"));
			Rows.Add(new MFLocalizationRow("Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards."));
			Rows.Add(new MFLocalizationRow("Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?"));
			Rows.Add(new MFLocalizationRow("Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels"));
			Rows.Add(new MFLocalizationRow("Crash", "Crash", "Crash", "Crash", "Crash", "Crash"));
			Rows.Add(new MFLocalizationRow("Critical", "Critical", "Critical", "Critical", "Critical", "Critical"));
			Rows.Add(new MFLocalizationRow("Critical", "Critical", "Critical", "Critical", "Critical", "Critical"));
			Rows.Add(new MFLocalizationRow("Boss damage", "Boss damage", "Boss damage", "Boss damage", "Boss damage", "Boss damage"));
			Rows.Add(new MFLocalizationRow("Coin bonus", "Coin bonus", "Coin bonus", "Coin bonus", "Coin bonus", "Coin bonus"));
			Rows.Add(new MFLocalizationRow("Crash bonus", "Crash bonus", "Crash bonus", "Crash bonus", "Crash bonus", "Crash bonus"));
			Rows.Add(new MFLocalizationRow("Critical chance", "Critical chance", "Critical chance", "Critical chance", "Critical chance", "Critical chance"));
			Rows.Add(new MFLocalizationRow("DPS bonus", "DPS bonus", "DPS bonus", "DPS bonus", "DPS bonus", "DPS bonus"));
			Rows.Add(new MFLocalizationRow("Summon bonus", "Summon bonus", "Summon bonus", "Summon bonus", "Summon bonus", "Summon bonus"));
			Rows.Add(new MFLocalizationRow("HP bonus", "HP bonus", "HP bonus", "HP bonus", "HP bonus", "HP bonus"));
			Rows.Add(new MFLocalizationRow("Defence", "Defence", "Defence", "Defence", "Defence", "Defence"));
			Rows.Add(new MFLocalizationRow("Defensive", "Defensive", "Defensive", "Defensive", "Defensive", "Defensive"));
			Rows.Add(new MFLocalizationRow("Description", "Description", "Description", "Description", "Description", "Description"));
			Rows.Add(new MFLocalizationRow("Details", "Details", "Details", "Details", "Details", "Details"));
			Rows.Add(new MFLocalizationRow("DPS", "DPS", "DPS", "DPS", "DPS", "DPS"));
			Rows.Add(new MFLocalizationRow("DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%"));
			Rows.Add(new MFLocalizationRow("Easy", "Easy", "Easy", "Easy", "Easy", "Easy"));
			Rows.Add(new MFLocalizationRow("No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet."));
			Rows.Add(new MFLocalizationRow("Equip", "Equip", "Equip", "Equip", "Equip", "Equip"));
			Rows.Add(new MFLocalizationRow("Gem", "Gem", "Gem", "Gem", "Gem", "Gem"));
			Rows.Add(new MFLocalizationRow("Miss", "Miss", "Miss", "Miss", "Miss", "Miss"));
			Rows.Add(new MFLocalizationRow("Evade", "Evade", "Evade", "Evade", "Evade", "Evade"));
			Rows.Add(new MFLocalizationRow("Stage Failed", "Stage Failed", "Stage Failed", "Stage Failed", "Stage Failed", "Stage Failed"));
			Rows.Add(new MFLocalizationRow("Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over."));
			Rows.Add(new MFLocalizationRow("Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage."));
			Rows.Add(new MFLocalizationRow("Forum", "Forum", "Forum", "Forum", "Forum", "Forum"));
			Rows.Add(new MFLocalizationRow("You already have {0}.", "You already have {0}.", "You already have {0}.", "You already have {0}.", "You already have {0}.", "You already have {0}."));
			Rows.Add(new MFLocalizationRow("You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units."));
			Rows.Add(new MFLocalizationRow("You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit."));
			Rows.Add(new MFLocalizationRow("Gem", "Gem", "Gem", "Gem", "Gem", "Gem"));
			Rows.Add(new MFLocalizationRow("[Normal]", "[Normal]", "[Normal]", "[Normal]", "[Normal]", "[Normal]"));
			Rows.Add(new MFLocalizationRow("[Magic]", "[Magic]", "[Magic]", "[Magic]", "[Magic]", "[Magic]"));
			Rows.Add(new MFLocalizationRow("[Rare]", "[Rare]", "[Rare]", "[Rare]", "[Rare]", "[Rare]"));
			Rows.Add(new MFLocalizationRow("[Unique]", "[Unique]", "[Unique]", "[Unique]", "[Unique]", "[Unique]"));
			Rows.Add(new MFLocalizationRow("[Legend]", "[Legend]", "[Legend]", "[Legend]", "[Legend]", "[Legend]"));
			Rows.Add(new MFLocalizationRow("[Epic]", "[Epic]", "[Epic]", "[Epic]", "[Epic]", "[Epic]"));
			Rows.Add(new MFLocalizationRow("Gem", "Gem", "Gem", "Gem", "Gem", "Gem"));
			Rows.Add(new MFLocalizationRow("Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems."));
			Rows.Add(new MFLocalizationRow("Rate the game", "Rate the game", "Rate the game", "Rate the game", "Rate the game", "Rate the game"));
			Rows.Add(new MFLocalizationRow("Global Heal", "Global Heal", "Global Heal", "Global Heal", "Global Heal", "Global Heal"));
			Rows.Add(new MFLocalizationRow("Grade", "Grade", "Grade", "Grade", "Grade", "Grade"));
			Rows.Add(new MFLocalizationRow("Down", "Down", "Down", "Down", "Down", "Down"));
			Rows.Add(new MFLocalizationRow("Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it."));
			Rows.Add(new MFLocalizationRow("Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!"));
			Rows.Add(new MFLocalizationRow("Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%"));
			Rows.Add(new MFLocalizationRow("Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%"));
			Rows.Add(new MFLocalizationRow("Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}"));
			Rows.Add(new MFLocalizationRow("Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds"));
			Rows.Add(new MFLocalizationRow("Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!"));
			Rows.Add(new MFLocalizationRow("Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds"));
			Rows.Add(new MFLocalizationRow("All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}."));
			Rows.Add(new MFLocalizationRow("Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}"));
			Rows.Add(new MFLocalizationRow("Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%"));
			Rows.Add(new MFLocalizationRow("Hard", "Hard", "Hard", "Hard", "Hard", "Hard"));
			Rows.Add(new MFLocalizationRow("Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones."));
			Rows.Add(new MFLocalizationRow("Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit."));
			Rows.Add(new MFLocalizationRow("From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units."));
			Rows.Add(new MFLocalizationRow("From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward."));
			Rows.Add(new MFLocalizationRow("Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs."));
			Rows.Add(new MFLocalizationRow("How to play", "How to play", "How to play", "How to play", "How to play", "How to play"));
			Rows.Add(new MFLocalizationRow("Help", "Help", "Help", "Help", "Help", "Help"));
			Rows.Add(new MFLocalizationRow("Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills."));
			Rows.Add(new MFLocalizationRow("High Grade", "High Grade", "High Grade", "High Grade", "High Grade", "High Grade"));
			Rows.Add(new MFLocalizationRow("HP", "HP", "HP", "HP", "HP", "HP"));
			Rows.Add(new MFLocalizationRow("HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%"));
			Rows.Add(new MFLocalizationRow("Boss damage +", "Boss damage +", "Boss damage +", "Boss damage +", "Boss damage +", "Boss damage +"));
			Rows.Add(new MFLocalizationRow("Crash damage +", "Crash damage +", "Crash damage +", "Crash damage +", "Crash damage +", "Crash damage +"));
			Rows.Add(new MFLocalizationRow("Critical +", "Critical +", "Critical +", "Critical +", "Critical +", "Critical +"));
			Rows.Add(new MFLocalizationRow("DPS", "DPS", "DPS", "DPS", "DPS", "DPS"));
			Rows.Add(new MFLocalizationRow("HP", "HP", "HP", "HP", "HP", "HP"));
			Rows.Add(new MFLocalizationRow("Invincible", "Invincible", "Invincible", "Invincible", "Invincible", "Invincible"));
			Rows.Add(new MFLocalizationRow("Jewel", "Jewel", "Jewel", "Jewel", "Jewel", "Jewel"));
			Rows.Add(new MFLocalizationRow("Karma", "Karma", "Karma", "Karma", "Karma", "Karma"));
			Rows.Add(new MFLocalizationRow("Language", "Language", "Language", "Language", "Language", "Language"));
			Rows.Add(new MFLocalizationRow("Load from cloud", "Load from cloud", "Load from cloud", "Load from cloud", "Load from cloud", "Load from cloud"));
			Rows.Add(new MFLocalizationRow("Locked", "Locked", "Locked", "Locked", "Locked", "Locked"));
			Rows.Add(new MFLocalizationRow("Not enough coins", "Not enough coins", "Not enough coins", "Not enough coins", "Not enough coins", "Not enough coins"));
			Rows.Add(new MFLocalizationRow("Low Grade", "Low Grade", "Low Grade", "Low Grade", "Low Grade", "Low Grade"));
			Rows.Add(new MFLocalizationRow("Not enough soul stones", "Not enough soul stones", "Not enough soul stones", "Not enough soul stones", "Not enough soul stones", "Not enough soul stones"));
			Rows.Add(new MFLocalizationRow("Lucky", "Lucky", "Lucky", "Lucky", "Lucky", "Lucky"));
			Rows.Add(new MFLocalizationRow("Missions", "Missions", "Missions", "Missions", "Missions", "Missions"));
			Rows.Add(new MFLocalizationRow("Collect {0} coins", "Collect {0} coins", "Collect {0} coins", "Collect {0} coins", "Collect {0} coins", "Collect {0} coins"));
			Rows.Add(new MFLocalizationRow("Open {0} boxes", "Open {0} boxes", "Open {0} boxes", "Open {0} boxes", "Open {0} boxes", "Open {0} boxes"));
			Rows.Add(new MFLocalizationRow("Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses"));
			Rows.Add(new MFLocalizationRow("Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards."));
			Rows.Add(new MFLocalizationRow("Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times"));
			Rows.Add(new MFLocalizationRow("Summon {0} units", "Summon {0} units", "Summon {0} units", "Summon {0} units", "Summon {0} units", "Summon {0} units"));
			Rows.Add(new MFLocalizationRow("Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times"));
			Rows.Add(new MFLocalizationRow("Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times"));
			Rows.Add(new MFLocalizationRow("Mix units {0} times", "Mix units {0} times", "Mix units {0} times", "Mix units {0} times", "Mix units {0} times", "Mix units {0} times"));
			Rows.Add(new MFLocalizationRow("Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times"));
			Rows.Add(new MFLocalizationRow("Get {0} mutants", "Get {0} mutants", "Get {0} mutants", "Get {0} mutants", "Get {0} mutants", "Get {0} mutants"));
			Rows.Add(new MFLocalizationRow("Progress", "Progress", "Progress", "Progress", "Progress", "Progress"));
			Rows.Add(new MFLocalizationRow("Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times"));
			Rows.Add(new MFLocalizationRow("Clear {0} stages", "Clear {0} stages", "Clear {0} stages", "Clear {0} stages", "Clear {0} stages", "Clear {0} stages"));
			Rows.Add(new MFLocalizationRow("Mix", "Mix", "Mix", "Mix", "Mix", "Mix"));
			Rows.Add(new MFLocalizationRow("Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}"));
			Rows.Add(new MFLocalizationRow("Recipe", "Recipe", "Recipe", "Recipe", "Recipe", "Recipe"));
			Rows.Add(new MFLocalizationRow("Next Stage", "Next Stage", "Next Stage", "Next Stage", "Next Stage", "Next Stage"));
			Rows.Add(new MFLocalizationRow("Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?"));
			Rows.Add(new MFLocalizationRow("Mutant Collection", "Mutant Collection", "Mutant Collection", "Mutant Collection", "Mutant Collection", "Mutant Collection"));
			Rows.Add(new MFLocalizationRow("Sound", "Sound", "Sound", "Sound", "Sound", "Sound"));
			Rows.Add(new MFLocalizationRow("Music", "Music", "Music", "Music", "Music", "Music"));
			Rows.Add(new MFLocalizationRow("Community", "Community", "Community", "Community", "Community", "Community"));
			Rows.Add(new MFLocalizationRow("New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!"));
			Rows.Add(new MFLocalizationRow("Start Again", "Start Again", "Start Again", "Start Again", "Start Again", "Start Again"));
			Rows.Add(new MFLocalizationRow("No", "No", "No", "No", "No", "No"));
			Rows.Add(new MFLocalizationRow("Normal", "Normal", "Normal", "Normal", "Normal", "Normal"));
			Rows.Add(new MFLocalizationRow("Notice", "Notice", "Notice", "Notice", "Notice", "Notice"));
			Rows.Add(new MFLocalizationRow("Thank you for playing!", "Thank you for playing!", "Thank you for playing!", "Thank you for playing!", "Thank you for playing!", "Thank you for playing!"));
			Rows.Add(new MFLocalizationRow("Offensive", "Offensive", "Offensive", "Offensive", "Offensive", "Offensive"));
			Rows.Add(new MFLocalizationRow("Buy", "Buy", "Buy", "Buy", "Buy", "Buy"));
			Rows.Add(new MFLocalizationRow("Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?"));
			Rows.Add(new MFLocalizationRow("Quit", "Quit", "Quit", "Quit", "Quit", "Quit"));
			Rows.Add(new MFLocalizationRow("Your progress is saved.", "Your progress is saved.", "Your progress is saved.", "Your progress is saved.", "Your progress is saved.", "Your progress is saved."));
			Rows.Add(new MFLocalizationRow("Quit the game?", "Quit the game?", "Quit the game?", "Quit the game?", "Quit the game?", "Quit the game?"));
			Rows.Add(new MFLocalizationRow("Resist", "Resist", "Resist", "Resist", "Resist", "Resist"));
			Rows.Add(new MFLocalizationRow("Karma", "Karma", "Karma", "Karma", "Karma", "Karma"));
			Rows.Add(new MFLocalizationRow("Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!"));
			Rows.Add(new MFLocalizationRow("Continue", "Continue", "Continue", "Continue", "Continue", "Continue"));
			Rows.Add(new MFLocalizationRow("Give Up", "Give Up", "Give Up", "Give Up", "Give Up", "Give Up"));
			Rows.Add(new MFLocalizationRow("Reward", "Reward", "Reward", "Reward", "Reward", "Reward"));
			Rows.Add(new MFLocalizationRow("Coins", "Coins", "Coins", "Coins", "Coins", "Coins"));
			Rows.Add(new MFLocalizationRow("Soul Stones", "Soul Stones", "Soul Stones", "Soul Stones", "Soul Stones", "Soul Stones"));
			Rows.Add(new MFLocalizationRow("Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}"));
			Rows.Add(new MFLocalizationRow("Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price."));
			Rows.Add(new MFLocalizationRow("Save to cloud", "Save to cloud", "Save to cloud", "Save to cloud", "Save to cloud", "Save to cloud"));
			Rows.Add(new MFLocalizationRow("Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced."));
			Rows.Add(new MFLocalizationRow("Score", "Score", "Score", "Score", "Score", "Score"));
			Rows.Add(new MFLocalizationRow("Sell", "Sell", "Sell", "Sell", "Sell", "Sell"));
			Rows.Add(new MFLocalizationRow("Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?"));
			Rows.Add(new MFLocalizationRow("Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!"));
			Rows.Add(new MFLocalizationRow("Share", "Share", "Share", "Share", "Share", "Share"));
			Rows.Add(new MFLocalizationRow("Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends."));
			Rows.Add(new MFLocalizationRow("Shop", "Shop", "Shop", "Shop", "Shop", "Shop"));
			Rows.Add(new MFLocalizationRow("Skills", "Skills", "Skills", "Skills", "Skills", "Skills"));
			Rows.Add(new MFLocalizationRow("Soul Stone", "Soul Stone", "Soul Stone", "Soul Stone", "Soul Stone", "Soul Stone"));
			Rows.Add(new MFLocalizationRow("Speed", "Speed", "Speed", "Speed", "Speed", "Speed"));
			Rows.Add(new MFLocalizationRow("Stage", "Stage", "Stage", "Stage", "Stage", "Stage"));
			Rows.Add(new MFLocalizationRow("Stay", "Stay", "Stay", "Stay", "Stay", "Stay"));
			Rows.Add(new MFLocalizationRow("Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins."));
			Rows.Add(new MFLocalizationRow("Stun", "Stun", "Stun", "Stun", "Stun", "Stun"));
			Rows.Add(new MFLocalizationRow("Summon", "Summon", "Summon", "Summon", "Summon", "Summon"));
			Rows.Add(new MFLocalizationRow("Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!"));
			Rows.Add(new MFLocalizationRow("Total DPS", "Total DPS", "Total DPS", "Total DPS", "Total DPS", "Total DPS"));
			Rows.Add(new MFLocalizationRow("Total HP", "Total HP", "Total HP", "Total HP", "Total HP", "Total HP"));
			Rows.Add(new MFLocalizationRow("Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units."));
			Rows.Add(new MFLocalizationRow("Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!"));
			Rows.Add(new MFLocalizationRow("{0} is now available!", "{0} is now available!", "{0} is now available!", "{0} is now available!", "{0} is now available!", "{0} is now available!"));
			Rows.Add(new MFLocalizationRow("Upgrade", "Upgrade", "Upgrade", "Upgrade", "Upgrade", "Upgrade"));
			Rows.Add(new MFLocalizationRow("Upgrade", "Upgrade", "Upgrade", "Upgrade", "Upgrade", "Upgrade"));
			Rows.Add(new MFLocalizationRow("Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow."));
			Rows.Add(new MFLocalizationRow("Please wait...", "Please wait...", "Please wait...", "Please wait...", "Please wait...", "Please wait..."));
			Rows.Add(new MFLocalizationRow("Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?"));
			Rows.Add(new MFLocalizationRow("Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips."));
			Rows.Add(new MFLocalizationRow("Join our community.", "Join our community.", "Join our community.", "Join our community.", "Join our community.", "Join our community."));
			Rows.Add(new MFLocalizationRow("Yes", "Yes", "Yes", "Yes", "Yes", "Yes"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFLocalizationRow GetRow(string rowString)
		{
			int index = System.Array.IndexOf(rowNames, rowString);
			return index < 0 ? null : Rows[index];
		}
	}
}

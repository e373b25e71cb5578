/*
 * Maps text keys to per-language strings through two parallel lists held by one process-wide
 * instance. rowNames lists the keys, and the private constructor appends one MFLocalizationRow per
 * key, so the key at index i owns Rows[i]. GetRow turns a key into an index with Array.IndexOf and
 * returns the row there, or null for an unknown key. GetGenRow hands back the same row typed as
 * IGoogleFuRow. Only position ties a key to its text, so a key and its row must be added, removed
 * or moved together, at the same index.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The text of every key the code passes to MFUtil.Translation, one row a key, in the columns
	/// kr, jp, en, it, id, th (the LANGUAGE values). The row has no key column, so rowNames holds
	/// the keys one-for-one with Rows, in the same order. kr holds the Korean text, jp the Japanese,
	/// en the English; it, id and th, whose buttons the language screen disables, hold the English.
	/// "{0}", "{1}" take the arguments the caller passes.
	/// </summary>
	public sealed class MFLocalization : IGoogleFuDB
	{
		/// <summary>
		/// This array holds 176 keys, the same count as the rows the constructor adds. The order is
		/// not alphabetical throughout: the GEM_GRADE_ keys run NORMAL, MAGIC, RARE, UNIQUE,
		/// LEGEND, EPIC. That costs nothing, because GetRow searches linearly and not by binary
		/// search. The array is public and not readonly, so replacing or reordering it shifts every
		/// lookup. Each key appears once. If a key were repeated, its later copy could never be
		/// found, because IndexOf returns the first match.
		/// </summary>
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

		/// <summary>
		/// Only the constructor fills this list, and the row at index i answers rowNames[i]:
		/// Rows[0] answers ACHIEVE_STAGE and Rows[175] answers YES. If the list held fewer rows
		/// than there are keys, a key past its end would make GetRow throw
		/// ArgumentOutOfRangeException rather than return null.
		/// </summary>
		public List<MFLocalizationRow> Rows = new List<MFLocalizationRow>();
		public static MFLocalization Instance { get { return instance; } }
		/// <summary>
		/// The static field initializer builds the one instance, so every caller of Instance shares
		/// this object and both of its lists.
		/// </summary>
		static readonly MFLocalization instance = new MFLocalization();

		/// <summary>
		/// This runs once, when the instance is created, so every row exists before the first
		/// lookup. Rows must be appended in exactly the order of rowNames. An insertion that skips
		/// or doubles a row pairs every later key with its neighbour's text.
		/// </summary>
		private MFLocalization()
		{
			// This row answers ACHIEVE_STAGE. The caller's single argument fills {0} in all six
			// columns, so stage 20 reads "Opens at stage 20".
			Rows.Add(new MFLocalizationRow("스테이지 {0}에서 열림", "ステージ{0}で解放", "Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}", "Opens at stage {0}"));
			Rows.Add(new MFLocalizationRow("코인 보상", "コイン報酬", "Coin reward", "Coin reward", "Coin reward", "Coin reward"));
			Rows.Add(new MFLocalizationRow("소환 행운 +", "召喚運 +", "Summon luck +", "Summon luck +", "Summon luck +", "Summon luck +"));
			Rows.Add(new MFLocalizationRow("무료 골드", "無料ゴールド", "Free Gold", "Free Gold", "Free Gold", "Free Gold"));
			Rows.Add(new MFLocalizationRow("광고를 보고 무료 골드를 받을까요?", "広告を見て無料ゴールドをもらいますか？", "Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?", "Watch an ad to get free gold?"));
			Rows.Add(new MFLocalizationRow("광고를 보고 보상을 받을까요?", "広告を見て報酬をもらいますか？", "Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?", "Watch an ad to get a reward?"));
			Rows.Add(new MFLocalizationRow("영혼석 +1", "魂石 +1", "Soul Stone +1", "Soul Stone +1", "Soul Stone +1", "Soul Stone +1"));
			// This row answers AUTO_MOVE_NEXTSTAGE, whose one argument is a count of seconds. An
			// argument of 5 gives "Moving to the next stage in 5 seconds".
			Rows.Add(new MFLocalizationRow("{0}초 후 다음 스테이지로 이동합니다", "{0}秒後に次のステージへ移動します", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds", "Moving to the next stage in {0} seconds"));
			Rows.Add(new MFLocalizationRow("보스 등장!", "ボス出現！", "Boss Appears!", "Boss Appears!", "Boss Appears!", "Boss Appears!"));
			Rows.Add(new MFLocalizationRow("다음 웨이브에 보스가 등장합니다!", "次のウェーブでボスが出現します！", "The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!", "The boss appears in the next wave!"));
			Rows.Add(new MFLocalizationRow("개발자 응원하기", "開発者を応援する", "Cheer up the developers", "Cheer up the developers", "Cheer up the developers", "Cheer up the developers"));
			Rows.Add(new MFLocalizationRow("닫기", "閉じる", "Close", "Close", "Close", "Close"));
			Rows.Add(new MFLocalizationRow("코인", "コイン", "Coin", "Coin", "Coin", "Coin"));
			Rows.Add(new MFLocalizationRow("도감", "コレクション", "Collection", "Collection", "Collection", "Collection"));
			Rows.Add(new MFLocalizationRow("찾은 돌연변이를 영혼석으로 레벨업하세요.", "見つけたミュータントを魂石でレベルアップしましょう。", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones.", "Level up the mutants you have found with soul stones."));
			// This row answers COLLECTION_RATE. The percent sign is literal text after the
			// placeholder, so the caller passes only the number: 40 gives "Collected 40%".
			Rows.Add(new MFLocalizationRow("수집률 {0}%", "収集率 {0}%", "Collected {0}%", "Collected {0}%", "Collected {0}%", "Collected {0}%"));
			Rows.Add(new MFLocalizationRow("카르마로 다시 시작할까요? 유닛은 판매되고 보상은 유지됩니다.", "カルマで最初からやり直しますか？ユニットは売却され、報酬は残ります。", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards.", "Start over with Karma? Your units are sold and you keep the rewards."));
			Rows.Add(new MFLocalizationRow("포기하고 스테이지 1로 돌아갈까요?", "あきらめてステージ1に戻りますか？", "Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?", "Give up and go back to stage 1?"));
			Rows.Add(new MFLocalizationRow("보석 {0}개 사용", "ジュエル{0}個を使用", "Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels", "Uses {0} jewels"));
			Rows.Add(new MFLocalizationRow("강타", "クラッシュ", "Crash", "Crash", "Crash", "Crash"));
			// This row answers CRITICAL, and the next row answers CRITICAL_RATE. Both carry the
			// same text in every column, while the "Critical chance" wording sits under
			// CURRENT_CRITICAL.
			Rows.Add(new MFLocalizationRow("치명타", "クリティカル", "Critical", "Critical", "Critical", "Critical"));
			Rows.Add(new MFLocalizationRow("치명타", "クリティカル", "Critical", "Critical", "Critical", "Critical"));
			Rows.Add(new MFLocalizationRow("보스 피해", "ボスダメージ", "Boss damage", "Boss damage", "Boss damage", "Boss damage"));
			Rows.Add(new MFLocalizationRow("코인 보너스", "コインボーナス", "Coin bonus", "Coin bonus", "Coin bonus", "Coin bonus"));
			Rows.Add(new MFLocalizationRow("강타 보너스", "クラッシュボーナス", "Crash bonus", "Crash bonus", "Crash bonus", "Crash bonus"));
			Rows.Add(new MFLocalizationRow("치명타 확률", "クリティカル率", "Critical chance", "Critical chance", "Critical chance", "Critical chance"));
			Rows.Add(new MFLocalizationRow("DPS 보너스", "DPSボーナス", "DPS bonus", "DPS bonus", "DPS bonus", "DPS bonus"));
			Rows.Add(new MFLocalizationRow("소환 보너스", "召喚ボーナス", "Summon bonus", "Summon bonus", "Summon bonus", "Summon bonus"));
			Rows.Add(new MFLocalizationRow("HP 보너스", "HPボーナス", "HP bonus", "HP bonus", "HP bonus", "HP bonus"));
			Rows.Add(new MFLocalizationRow("방어", "防御", "Defence", "Defence", "Defence", "Defence"));
			Rows.Add(new MFLocalizationRow("방어형", "防御型", "Defensive", "Defensive", "Defensive", "Defensive"));
			Rows.Add(new MFLocalizationRow("설명", "説明", "Description", "Description", "Description", "Description"));
			Rows.Add(new MFLocalizationRow("상세 정보", "詳細", "Details", "Details", "Details", "Details"));
			Rows.Add(new MFLocalizationRow("DPS", "DPS", "DPS", "DPS", "DPS", "DPS"));
			Rows.Add(new MFLocalizationRow("DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%", "DPS +{0}%"));
			Rows.Add(new MFLocalizationRow("쉬움", "やさしい", "Easy", "Easy", "Easy", "Easy"));
			Rows.Add(new MFLocalizationRow("아직 수집한 돌연변이가 없습니다.", "まだ集めたミュータントがいません。", "No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet.", "No mutants collected yet."));
			Rows.Add(new MFLocalizationRow("장착", "装備", "Equip", "Equip", "Equip", "Equip"));
			// This row answers EQUIP_GEM. The same Gem text appears again under GEM and GEM_INFO
			// as three separate row objects, so editing one of them leaves the other two
			// unchanged.
			Rows.Add(new MFLocalizationRow("젬", "ジェム", "Gem", "Gem", "Gem", "Gem"));
			// This row answers EVADE and holds the miss text, while the next row, for EVADE_RATE,
			// holds Evade. Because texts pair with keys by position, the key's index decides which
			// text a screen shows.
			Rows.Add(new MFLocalizationRow("빗나감", "ミス", "Miss", "Miss", "Miss", "Miss"));
			Rows.Add(new MFLocalizationRow("회피", "回避", "Evade", "Evade", "Evade", "Evade"));
			Rows.Add(new MFLocalizationRow("스테이지 실패", "ステージ失敗", "Stage Failed", "Stage Failed", "Stage Failed", "Stage Failed"));
			Rows.Add(new MFLocalizationRow("보석 {0}개로 계속하거나 포기하고 처음부터 다시 시작하세요.", "ジュエル{0}個で続けるか、あきらめて最初からやり直しましょう。", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over.", "Continue for {0} jewels or give up and start over."));
			Rows.Add(new MFLocalizationRow("축하합니다! 모든 스테이지를 클리어했습니다.", "おめでとうございます！すべてのステージをクリアしました。", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage.", "Congratulations! You have cleared every stage."));
			Rows.Add(new MFLocalizationRow("포럼", "フォーラム", "Forum", "Forum", "Forum", "Forum"));
			// FULL_SS takes one argument, the name put in {0}. The two rows after it, for
			// FULL_TOTAL_SS and FULL_TOTAL_SSS, take none: their limits of 3 and 1 are written
			// into the text of every column.
			Rows.Add(new MFLocalizationRow("이미 {0}을(를) 가지고 있습니다.", "{0}はすでに持っています。", "You already have {0}.", "You already have {0}.", "You already have {0}.", "You already have {0}."));
			Rows.Add(new MFLocalizationRow("SS 유닛은 최대 3개까지 가질 수 있습니다.", "SSユニットは最大3体まで持てます。", "You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units.", "You can have at most 3 SS units."));
			Rows.Add(new MFLocalizationRow("SSS 유닛은 1개만 가질 수 있습니다.", "SSSユニットは1体しか持てません。", "You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit.", "You can have only 1 SSS unit."));
			Rows.Add(new MFLocalizationRow("젬", "ジェム", "Gem", "Gem", "Gem", "Gem"));
			// The six GEM_GRADE_ rows run from NORMAL to EPIC in this order. Each text is already
			// wrapped in square brackets, so a caller adds none.
			Rows.Add(new MFLocalizationRow("[일반]", "[ノーマル]", "[Normal]", "[Normal]", "[Normal]", "[Normal]"));
			Rows.Add(new MFLocalizationRow("[매직]", "[マジック]", "[Magic]", "[Magic]", "[Magic]", "[Magic]"));
			Rows.Add(new MFLocalizationRow("[레어]", "[レア]", "[Rare]", "[Rare]", "[Rare]", "[Rare]"));
			Rows.Add(new MFLocalizationRow("[유니크]", "[ユニーク]", "[Unique]", "[Unique]", "[Unique]", "[Unique]"));
			Rows.Add(new MFLocalizationRow("[전설]", "[レジェンド]", "[Legend]", "[Legend]", "[Legend]", "[Legend]"));
			Rows.Add(new MFLocalizationRow("[에픽]", "[エピック]", "[Epic]", "[Epic]", "[Epic]", "[Epic]"));
			Rows.Add(new MFLocalizationRow("젬", "ジェム", "Gem", "Gem", "Gem", "Gem"));
			Rows.Add(new MFLocalizationRow("젬이 열렸습니다! 이제 적이 젬을 떨어뜨립니다.", "ジェムが解放されました！敵がジェムを落とすようになります。", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems.", "Gems are open! Enemies now drop gems."));
			Rows.Add(new MFLocalizationRow("게임 평가하기", "ゲームを評価する", "Rate the game", "Rate the game", "Rate the game", "Rate the game"));
			Rows.Add(new MFLocalizationRow("전체 회복", "全体回復", "Global Heal", "Global Heal", "Global Heal", "Global Heal"));
			Rows.Add(new MFLocalizationRow("등급", "ランク", "Grade", "Grade", "Grade", "Grade"));
			Rows.Add(new MFLocalizationRow("다운", "ダウン", "Down", "Down", "Down", "Down"));
			Rows.Add(new MFLocalizationRow("모든 유닛과 만드는 방법.", "すべてのユニットと作り方。", "Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it.", "Every unit and how to make it."));
			// This row answers GUIDE_CRASH, and it and the guide rows after it take two arguments
			// each. {0} takes the level and {1} the value, in every language. A call with 3 and
			// 500 reads "Crash Lv3: 500 damage!".
			Rows.Add(new MFLocalizationRow("강타 Lv{0}: {1} 피해!", "クラッシュ Lv{0}: {1}ダメージ！", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!", "Crash Lv{0}: {1} damage!"));
			Rows.Add(new MFLocalizationRow("치명타 Lv{0}: 치명타 확률 +{1}%", "クリティカル Lv{0}: クリティカル率 +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%", "Critical Lv{0}: critical chance +{1}%"));
			Rows.Add(new MFLocalizationRow("방어 Lv{0}: 받는 피해 -{1}%", "防御 Lv{0}: 受けるダメージ -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%", "Defence Lv{0}: damage taken -{1}%"));
			Rows.Add(new MFLocalizationRow("전체 회복 Lv{0}: 모든 유닛 {1} 회복", "全体回復 Lv{0}: 全ユニットが{1}回復", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}", "Global Heal Lv{0}: all units heal {1}"));
			Rows.Add(new MFLocalizationRow("무적 Lv{0}: {1}초", "無敵 Lv{0}: {1}秒", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds", "Invincible Lv{0}: {1} seconds"));
			Rows.Add(new MFLocalizationRow("행운 Lv{0}: {1}초 동안 적을 터치해 코인을 얻으세요!", "ラッキー Lv{0}: {1}秒間、敵をタップしてコインをゲット！", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!", "Lucky Lv{0}: tap the enemy for coins for {1} seconds!"));
			Rows.Add(new MFLocalizationRow("반사 보호막 Lv{0}: {1}초", "反射バリア Lv{0}: {1}秒", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds", "Reflection Barrier Lv{0}: {1} seconds"));
			// This row answers GUIDE_REVIVE. Its two arguments are joined by a hyphen in the text,
			// so 3 and 5 give "stage 3-5".
			Rows.Add(new MFLocalizationRow("스테이지 {0}-{1}에서 모든 유닛이 완전히 회복됩니다.", "ステージ{0}-{1}で全ユニットが完全回復します。", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}.", "All units recover fully at stage {0}-{1}."));
			Rows.Add(new MFLocalizationRow("감속 Lv{0}: {1}", "スロー Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}", "Slow Lv{0}: {1}"));
			Rows.Add(new MFLocalizationRow("속도 Lv{0}: 공격 속도 +{1}%", "スピード Lv{0}: 攻撃速度 +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%", "Speed Lv{0}: attack speed +{1}%"));
			Rows.Add(new MFLocalizationRow("어려움", "むずかしい", "Hard", "Hard", "Hard", "Hard"));
			Rows.Add(new MFLocalizationRow("찾은 돌연변이는 도감에 보관됩니다. 영혼석으로 레벨업하세요.", "見つけたミュータントはコレクションに保存されます。魂石でレベルアップしましょう。", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones.", "Mutants you find are kept in the collection. Level them up with soul stones."));
			Rows.Add(new MFLocalizationRow("코인을 써서 무작위 유닛을 소환하세요.", "コインを使ってランダムなユニットを召喚しましょう。", "Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit.", "Spend coins to summon a random unit."));
			Rows.Add(new MFLocalizationRow("스테이지 20부터 적이 젬을 떨어뜨립니다. 젬을 조합해 유닛에 장착하세요.", "ステージ20から敵がジェムを落とします。合成してユニットに装備しましょう。", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units.", "From stage 20 enemies drop gems. Mix them and equip them on your units."));
			Rows.Add(new MFLocalizationRow("스테이지 30부터 카르마로 다시 시작하고 코인 보상을 받을 수 있습니다.", "ステージ30からカルマでやり直し、コイン報酬をもらえます。", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward.", "From stage 30 you can start over with Karma and keep a coin reward."));
			Rows.Add(new MFLocalizationRow("유닛을 터치하고 레시피에 필요한 유닛과 조합하세요.", "ユニットをタップして、レシピに必要なユニットと合成しましょう。", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs.", "Tap a unit and mix it with the units its recipe needs."));
			Rows.Add(new MFLocalizationRow("게임 방법", "遊び方", "How to play", "How to play", "How to play", "How to play"));
			Rows.Add(new MFLocalizationRow("도움말", "ヘルプ", "Help", "Help", "Help", "Help"));
			Rows.Add(new MFLocalizationRow("코인을 써서 모든 유닛의 DPS와 HP, 플레이어 스킬을 업그레이드하세요.", "コインを使って全ユニットのDPSとHP、プレイヤースキルを強化しましょう。", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills.", "Spend coins to upgrade the DPS and HP of all units and your player skills."));
			Rows.Add(new MFLocalizationRow("고급", "高級", "High Grade", "High Grade", "High Grade", "High Grade"));
			Rows.Add(new MFLocalizationRow("HP", "HP", "HP", "HP", "HP", "HP"));
			Rows.Add(new MFLocalizationRow("HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%", "HP +{0}%"));
			Rows.Add(new MFLocalizationRow("보스 피해 +", "ボスダメージ +", "Boss damage +", "Boss damage +", "Boss damage +", "Boss damage +"));
			Rows.Add(new MFLocalizationRow("강타 피해 +", "クラッシュダメージ +", "Crash damage +", "Crash damage +", "Crash damage +", "Crash damage +"));
			Rows.Add(new MFLocalizationRow("치명타 +", "クリティカル +", "Critical +", "Critical +", "Critical +", "Critical +"));
			Rows.Add(new MFLocalizationRow("DPS", "DPS", "DPS", "DPS", "DPS", "DPS"));
			Rows.Add(new MFLocalizationRow("HP", "HP", "HP", "HP", "HP", "HP"));
			Rows.Add(new MFLocalizationRow("무적", "無敵", "Invincible", "Invincible", "Invincible", "Invincible"));
			Rows.Add(new MFLocalizationRow("보석", "ジュエル", "Jewel", "Jewel", "Jewel", "Jewel"));
			Rows.Add(new MFLocalizationRow("카르마", "カルマ", "Karma", "Karma", "Karma", "Karma"));
			Rows.Add(new MFLocalizationRow("언어", "言語", "Language", "Language", "Language", "Language"));
			Rows.Add(new MFLocalizationRow("클라우드에서 불러오기", "クラウドから読み込む", "Load from cloud", "Load from cloud", "Load from cloud", "Load from cloud"));
			Rows.Add(new MFLocalizationRow("잠김", "ロック中", "Locked", "Locked", "Locked", "Locked"));
			Rows.Add(new MFLocalizationRow("코인이 부족합니다", "コインが足りません", "Not enough coins", "Not enough coins", "Not enough coins", "Not enough coins"));
			Rows.Add(new MFLocalizationRow("하급", "低級", "Low Grade", "Low Grade", "Low Grade", "Low Grade"));
			Rows.Add(new MFLocalizationRow("영혼석이 부족합니다", "魂石が足りません", "Not enough soul stones", "Not enough soul stones", "Not enough soul stones", "Not enough soul stones"));
			Rows.Add(new MFLocalizationRow("행운", "ラッキー", "Lucky", "Lucky", "Lucky", "Lucky"));
			Rows.Add(new MFLocalizationRow("미션", "ミッション", "Missions", "Missions", "Missions", "Missions"));
			// The MISSION_ rows from here on each take one count in {0}.
			// MISSION_AQUIRE_COIN_TOTAL_AMOUNT with 1000 reads "Collect 1000 coins".
			Rows.Add(new MFLocalizationRow("코인 {0}개 모으기", "コインを{0}枚集める", "Collect {0} coins", "Collect {0} coins", "Collect {0} coins", "Collect {0} coins"));
			Rows.Add(new MFLocalizationRow("상자 {0}개 열기", "ボックスを{0}個開ける", "Open {0} boxes", "Open {0} boxes", "Open {0} boxes", "Open {0} boxes"));
			Rows.Add(new MFLocalizationRow("보스 {0}마리 처치", "ボスを{0}体倒す", "Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses", "Defeat {0} bosses"));
			Rows.Add(new MFLocalizationRow("미션을 완료하고 보상을 받으세요.", "ミッションを達成して報酬をもらいましょう。", "Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards.", "Complete missions to earn rewards."));
			Rows.Add(new MFLocalizationRow("DPS {0}회 업그레이드", "DPSを{0}回強化", "Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times", "Upgrade DPS {0} times"));
			Rows.Add(new MFLocalizationRow("유닛 {0}개 소환", "ユニットを{0}体召喚", "Summon {0} units", "Summon {0} units", "Summon {0} units", "Summon {0} units"));
			Rows.Add(new MFLocalizationRow("HP {0}회 업그레이드", "HPを{0}回強化", "Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times", "Upgrade HP {0} times"));
			Rows.Add(new MFLocalizationRow("카르마로 {0}회 다시 시작", "カルマで{0}回やり直す", "Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times", "Start over with Karma {0} times"));
			Rows.Add(new MFLocalizationRow("유닛 {0}회 조합", "ユニットを{0}回合成", "Mix units {0} times", "Mix units {0} times", "Mix units {0} times", "Mix units {0} times"));
			Rows.Add(new MFLocalizationRow("젬 {0}회 조합", "ジェムを{0}回合成", "Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times", "Mix gems {0} times"));
			Rows.Add(new MFLocalizationRow("돌연변이 {0}개 얻기", "ミュータントを{0}体手に入れる", "Get {0} mutants", "Get {0} mutants", "Get {0} mutants", "Get {0} mutants"));
			Rows.Add(new MFLocalizationRow("진행도", "進行度", "Progress", "Progress", "Progress", "Progress"));
			Rows.Add(new MFLocalizationRow("스킬 {0}회 업그레이드", "スキルを{0}回強化", "Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times", "Upgrade skills {0} times"));
			Rows.Add(new MFLocalizationRow("스테이지 {0}개 클리어", "ステージを{0}回クリア", "Clear {0} stages", "Clear {0} stages", "Clear {0} stages", "Clear {0} stages"));
			Rows.Add(new MFLocalizationRow("조합", "合成", "Mix", "Mix", "Mix", "Mix"));
			// This row answers MIX_CONDITION_DPS. Its one argument is the upgrade level, so 10
			// gives "Needs DPS and HP upgrade Lv10".
			Rows.Add(new MFLocalizationRow("DPS와 HP 업그레이드 Lv{0} 필요", "DPSとHPの強化Lv{0}が必要", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}", "Needs DPS and HP upgrade Lv{0}"));
			Rows.Add(new MFLocalizationRow("레시피", "レシピ", "Recipe", "Recipe", "Recipe", "Recipe"));
			Rows.Add(new MFLocalizationRow("다음 스테이지", "次のステージ", "Next Stage", "Next Stage", "Next Stage", "Next Stage"));
			Rows.Add(new MFLocalizationRow("보스를 물리쳤습니다! 다음 스테이지로 갈까요?", "ボスを倒しました！次のステージへ進みますか？", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?", "Boss defeated! Go to the next stage?"));
			Rows.Add(new MFLocalizationRow("돌연변이 도감", "ミュータントコレクション", "Mutant Collection", "Mutant Collection", "Mutant Collection", "Mutant Collection"));
			Rows.Add(new MFLocalizationRow("사운드", "サウンド", "Sound", "Sound", "Sound", "Sound"));
			Rows.Add(new MFLocalizationRow("음악", "音楽", "Music", "Music", "Music", "Music"));
			Rows.Add(new MFLocalizationRow("커뮤니티", "コミュニティ", "Community", "Community", "Community", "Community"));
			Rows.Add(new MFLocalizationRow("새 돌연변이 발견: {0}!", "新しいミュータントを発見：{0}！", "New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!", "New mutant found: {0}!"));
			// This row answers NEXT_DIFFICULTY and holds the Start Again text. Further down, RETRY
			// holds Continue and RETURN_TU_START holds Give Up.
			Rows.Add(new MFLocalizationRow("다시 시작", "もう一度始める", "Start Again", "Start Again", "Start Again", "Start Again"));
			Rows.Add(new MFLocalizationRow("아니요", "いいえ", "No", "No", "No", "No"));
			Rows.Add(new MFLocalizationRow("보통", "ふつう", "Normal", "Normal", "Normal", "Normal"));
			Rows.Add(new MFLocalizationRow("공지", "お知らせ", "Notice", "Notice", "Notice", "Notice"));
			Rows.Add(new MFLocalizationRow("플레이해 주셔서 감사합니다!", "遊んでいただきありがとうございます！", "Thank you for playing!", "Thank you for playing!", "Thank you for playing!", "Thank you for playing!"));
			Rows.Add(new MFLocalizationRow("공격형", "攻撃型", "Offensive", "Offensive", "Offensive", "Offensive"));
			Rows.Add(new MFLocalizationRow("구매", "購入", "Buy", "Buy", "Buy", "Buy"));
			Rows.Add(new MFLocalizationRow("보석 {0}개로 이 유닛을 부활시킬까요?", "ジュエル{0}個でこのユニットを復活させますか？", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?", "Revive this unit for {0} jewels?"));
			Rows.Add(new MFLocalizationRow("종료", "終了", "Quit", "Quit", "Quit", "Quit"));
			Rows.Add(new MFLocalizationRow("진행 상황이 저장됩니다.", "進行状況は保存されます。", "Your progress is saved.", "Your progress is saved.", "Your progress is saved.", "Your progress is saved."));
			Rows.Add(new MFLocalizationRow("게임을 종료할까요?", "ゲームを終了しますか？", "Quit the game?", "Quit the game?", "Quit the game?", "Quit the game?"));
			Rows.Add(new MFLocalizationRow("저항", "抵抗", "Resist", "Resist", "Resist", "Resist"));
			// This row answers RESULT_KARMA and repeats KARMA's text in a separate row, so each
			// can be changed without touching the other.
			Rows.Add(new MFLocalizationRow("카르마", "カルマ", "Karma", "Karma", "Karma", "Karma"));
			Rows.Add(new MFLocalizationRow("스테이지 {0} 클리어!", "ステージ{0}クリア！", "Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!", "Stage {0} Clear!"));
			Rows.Add(new MFLocalizationRow("계속하기", "続ける", "Continue", "Continue", "Continue", "Continue"));
			Rows.Add(new MFLocalizationRow("포기하기", "あきらめる", "Give Up", "Give Up", "Give Up", "Give Up"));
			Rows.Add(new MFLocalizationRow("보상", "報酬", "Reward", "Reward", "Reward", "Reward"));
			Rows.Add(new MFLocalizationRow("코인", "コイン", "Coins", "Coins", "Coins", "Coins"));
			Rows.Add(new MFLocalizationRow("영혼석", "魂石", "Soul Stones", "Soul Stones", "Soul Stones", "Soul Stones"));
			// This row answers REWARD_SOULSTONE_MULT. The x is literal text, so an argument of 3
			// gives "Soul stones x3".
			Rows.Add(new MFLocalizationRow("영혼석 x{0}", "魂石 x{0}", "Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}", "Soul stones x{0}"));
			Rows.Add(new MFLocalizationRow("유닛은 가격의 두 배로 판매됩니다.", "ユニットは価格の2倍で売却されます。", "Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price.", "Your units are sold for double their price."));
			Rows.Add(new MFLocalizationRow("클라우드에 저장", "クラウドに保存", "Save to cloud", "Save to cloud", "Save to cloud", "Save to cloud"));
			Rows.Add(new MFLocalizationRow("게임을 클라우드에 저장할까요? 클라우드의 데이터는 교체됩니다.", "ゲームをクラウドに保存しますか？クラウドのデータは上書きされます。", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced.", "Save your game to the cloud? The cloud copy will be replaced."));
			Rows.Add(new MFLocalizationRow("점수", "スコア", "Score", "Score", "Score", "Score"));
			Rows.Add(new MFLocalizationRow("판매", "売却", "Sell", "Sell", "Sell", "Sell"));
			// This row answers SELL_CONFIRM_MESSAGE. Korean and Japanese also put {0} before {1},
			// but any column may place them in another order, since the index, not the position,
			// picks the argument. The Korean 을(를) form lets one text fit whatever name fills {0}.
			Rows.Add(new MFLocalizationRow("{0}을(를) {1}에 판매할까요?", "{0}を{1}で売却しますか？", "Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?", "Sell {0} for {1}?"));
			Rows.Add(new MFLocalizationRow("나와 함께 스테이지를 지켜요!", "一緒にステージを守ろう！", "Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!", "Come and defend the stages with me!"));
			Rows.Add(new MFLocalizationRow("공유", "シェア", "Share", "Share", "Share", "Share"));
			Rows.Add(new MFLocalizationRow("친구에게 게임을 공유하세요.", "友達にゲームをシェアしましょう。", "Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends.", "Share the game with your friends."));
			Rows.Add(new MFLocalizationRow("상점", "ショップ", "Shop", "Shop", "Shop", "Shop"));
			Rows.Add(new MFLocalizationRow("스킬", "スキル", "Skills", "Skills", "Skills", "Skills"));
			Rows.Add(new MFLocalizationRow("영혼석", "魂石", "Soul Stone", "Soul Stone", "Soul Stone", "Soul Stone"));
			Rows.Add(new MFLocalizationRow("속도", "スピード", "Speed", "Speed", "Speed", "Speed"));
			Rows.Add(new MFLocalizationRow("스테이지", "ステージ", "Stage", "Stage", "Stage", "Stage"));
			Rows.Add(new MFLocalizationRow("머무르기", "とどまる", "Stay", "Stay", "Stay", "Stay"));
			Rows.Add(new MFLocalizationRow("보석을 사서 코인으로 교환하세요.", "ジュエルを買ってコインと交換しましょう。", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins.", "Buy jewels and exchange them for coins."));
			Rows.Add(new MFLocalizationRow("기절", "スタン", "Stun", "Stun", "Stun", "Stun"));
			Rows.Add(new MFLocalizationRow("소환", "召喚", "Summon", "Summon", "Summon", "Summon"));
			Rows.Add(new MFLocalizationRow("모두 보스를 공격하라!", "みんな、ボスを攻撃しろ！", "Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!", "Everyone attack the boss!"));
			Rows.Add(new MFLocalizationRow("전체 DPS", "合計DPS", "Total DPS", "Total DPS", "Total DPS", "Total DPS"));
			Rows.Add(new MFLocalizationRow("전체 HP", "合計HP", "Total HP", "Total HP", "Total HP", "Total HP"));
			Rows.Add(new MFLocalizationRow("코인을 써서 첫 유닛을 소환하세요.", "コインを使って最初のユニットを召喚しましょう。", "Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units.", "Spend coins to summon your first units."));
			Rows.Add(new MFLocalizationRow("코인을 모두 소환에 쓰세요!", "コインを全部召喚に使いましょう！", "Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!", "Spend all your coins on summons!"));
			Rows.Add(new MFLocalizationRow("{0}을(를) 이제 사용할 수 있습니다!", "{0}が使えるようになりました！", "{0} is now available!", "{0} is now available!", "{0} is now available!", "{0} is now available!"));
			// UPGRADE and UPGRADE_WND_TITLE, the next row, hold the same text in every column.
			Rows.Add(new MFLocalizationRow("업그레이드", "強化", "Upgrade", "Upgrade", "Upgrade", "Upgrade"));
			Rows.Add(new MFLocalizationRow("업그레이드", "強化", "Upgrade", "Upgrade", "Upgrade", "Upgrade"));
			Rows.Add(new MFLocalizationRow("게임을 공유해서 성장을 도와주세요.", "ゲームをシェアして応援してください。", "Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow.", "Share the game to help us grow."));
			Rows.Add(new MFLocalizationRow("잠시만 기다려 주세요...", "少々お待ちください...", "Please wait...", "Please wait...", "Please wait...", "Please wait..."));
			// This row answers WARNING_USE_SKILL. {0} is the price and {1} what is bought, so "Pay
			// {0} to use {1}" needs both arguments, in that order.
			Rows.Add(new MFLocalizationRow("{0}을(를) 지불하고 {1}을(를) 사용할까요?", "{0}を支払って{1}を使いますか？", "Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?", "Pay {0} to use {1}?"));
			Rows.Add(new MFLocalizationRow("포럼에서 소식과 팁을 확인하세요.", "フォーラムでニュースやヒントをチェックしよう。", "Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips.", "Visit the forum for news and tips."));
			Rows.Add(new MFLocalizationRow("커뮤니티에 참여하세요.", "コミュニティに参加しよう。", "Join our community.", "Join our community.", "Join our community.", "Join our community."));
			// This row answers YES and is the last row. A key appended to rowNames after YES needs
			// its row added after this one.
			Rows.Add(new MFLocalizationRow("예", "はい", "Yes", "Yes", "Yes", "Yes"));
		}

		/// <summary>
		/// This passes straight through to GetRow, so an unknown key gives null here as well.
		/// </summary>
		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFLocalizationRow GetRow(string rowString)
		{
			// Array.IndexOf uses string equality, so a match is exact and case-sensitive. "YES"
			// finds index 175, while "yes" or " YES" give -1. A null key also gives -1, because no
			// key is null. The search starts at the first key each time, so its cost grows with
			// the number of keys.
			int index = System.Array.IndexOf(rowNames, rowString);
			// A negative index means the key is unknown, and null is returned rather than reading
			// Rows at -1.
			return index < 0 ? null : Rows[index];
		}
	}
}

/*
 * Lays out a 35-row table, five levels for each of seven skills, in a single instance built by the
 * private constructor. GetRow matches the full id, which is the row's uselogic plus "_LV" plus its
 * level, so a caller builds "CRASH_LV3" to reach Crash level 3. A miss, such as level 6, returns
 * null through List.Find. Rows follow skill type order 0 to 6, with levels ascending.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The seven player skills (_skilltype = PLAYER_SKILL 0..6), levels 1..5 each. A player skill
	/// starts at level 1; the upgrade screen lists the skills whose rows have _isenableupgrade and
	/// buys level n+1 for that row's _upgradepricecoin once the stage reaches its _unlockstage.
	/// </summary>
	public sealed class MFSkillPlayer : IGoogleFuDB
	{
		/// <summary>
		/// Public and mutable: anything added to or removed from this list changes what every
		/// caller of Instance sees.
		/// </summary>
		public List<MFSkillPlayerRow> Rows = new List<MFSkillPlayerRow>();
		public static MFSkillPlayer Instance { get { return instance; } }
		/// <summary>
		/// Built once; the private constructor runs a single time and every caller shares its rows.
		/// </summary>
		static readonly MFSkillPlayer instance = new MFSkillPlayer();

		/// <summary>
		/// For upgrade level n from 2 to 5, the unlock stage is 5(n − 1) + k, with k = 1 for Crash,
		/// 2 for Global Heal, 3 for Critical, 4 for Defence and 5 for Speed. For example, Defence
		/// level 4 opens at 5·3 + 4 = 19.
		/// </summary>
		private MFSkillPlayer()
		{
			// Columns: id, skilltype, level, name, skilldesc, param1, param2, uselogic, uselevel,
			// unlockstage, upgradepricecoin, usepricetype, usepriceamount, delay, isenableupgrade.
			// Lucky, Crash and Global Heal open on stage 1 (Global Heal costs 30 coins a use),
			// Critical on 2, Defence on 3 (100 coins a use), Speed on 4 and Invincible on 5 (5
			// jewels a use). Lucky and Invincible are not upgraded and always run their skill's
			// level 1; the others run the level they are at, and each upgrade level opens on its
			// own stage (6 to 25), so the unlock message of a stage names one row.
			Rows.Add(new MFSkillPlayerRow("COIN_BOOSTER_LV1","0","1","Lucky","Tap the enemy to shake coins out of it for {0} seconds.","10",string.Empty,"COIN_BOOSTER","1","1","0","0","0","120","False"));
			// The Lucky rows differ only in id and level: each has uselevel 1, price 0 and the
			// same param1 of 10, so every level gives the same effect.
			Rows.Add(new MFSkillPlayerRow("COIN_BOOSTER_LV2","0","2","Lucky","Tap the enemy to shake coins out of it for {0} seconds.","10",string.Empty,"COIN_BOOSTER","1","1","0","0","0","120","False"));
			Rows.Add(new MFSkillPlayerRow("COIN_BOOSTER_LV3","0","3","Lucky","Tap the enemy to shake coins out of it for {0} seconds.","10",string.Empty,"COIN_BOOSTER","1","1","0","0","0","120","False"));
			Rows.Add(new MFSkillPlayerRow("COIN_BOOSTER_LV4","0","4","Lucky","Tap the enemy to shake coins out of it for {0} seconds.","10",string.Empty,"COIN_BOOSTER","1","1","0","0","0","120","False"));
			Rows.Add(new MFSkillPlayerRow("COIN_BOOSTER_LV5","0","5","Lucky","Tap the enemy to shake coins out of it for {0} seconds.","10",string.Empty,"COIN_BOOSTER","1","1","0","0","0","120","False"));
			// Crash's param1 rises by 5 a level, from 10 to 30. Its 30 second cooldown is the
			// shortest in the table, and a use costs nothing.
			Rows.Add(new MFSkillPlayerRow("CRASH_LV1","1","1","Crash","Strikes the enemy for {0} times the hero's DPS.","10",string.Empty,"CRASH","1","1","0","0","0","30","True"));
			// Every upgradable skill uses the same price ladder: 100, 400, 1500 and 5000 coins for
			// levels 2 to 5, which is 7000 in all.
			Rows.Add(new MFSkillPlayerRow("CRASH_LV2","1","2","Crash","Strikes the enemy for {0} times the hero's DPS.","15",string.Empty,"CRASH","2","6","100","0","0","30","True"));
			Rows.Add(new MFSkillPlayerRow("CRASH_LV3","1","3","Crash","Strikes the enemy for {0} times the hero's DPS.","20",string.Empty,"CRASH","3","11","400","0","0","30","True"));
			Rows.Add(new MFSkillPlayerRow("CRASH_LV4","1","4","Crash","Strikes the enemy for {0} times the hero's DPS.","25",string.Empty,"CRASH","4","16","1500","0","0","30","True"));
			Rows.Add(new MFSkillPlayerRow("CRASH_LV5","1","5","Crash","Strikes the enemy for {0} times the hero's DPS.","30",string.Empty,"CRASH","5","21","5000","0","0","30","True"));
			// Critical and Speed share the same numbers: param1 from 10 to 30 in steps of 5,
			// param2 fixed at 10 for the {1} slot, a 60 second cooldown and a free use.
			Rows.Add(new MFSkillPlayerRow("CRITICAL_BOOSTER_ALL_LV1","2","1","Critical","Raises the critical chance of all units by {0}% for {1} seconds.","10","10","CRITICAL_BOOSTER_ALL","1","2","0","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("CRITICAL_BOOSTER_ALL_LV2","2","2","Critical","Raises the critical chance of all units by {0}% for {1} seconds.","15","10","CRITICAL_BOOSTER_ALL","2","8","100","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("CRITICAL_BOOSTER_ALL_LV3","2","3","Critical","Raises the critical chance of all units by {0}% for {1} seconds.","20","10","CRITICAL_BOOSTER_ALL","3","13","400","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("CRITICAL_BOOSTER_ALL_LV4","2","4","Critical","Raises the critical chance of all units by {0}% for {1} seconds.","25","10","CRITICAL_BOOSTER_ALL","4","18","1500","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("CRITICAL_BOOSTER_ALL_LV5","2","5","Critical","Raises the critical chance of all units by {0}% for {1} seconds.","30","10","CRITICAL_BOOSTER_ALL","5","23","5000","0","0","60","True"));
			// Defence has the same param1 and param2 ladder as Critical, but usepricetype 1 with
			// 100 per use at every level, so upgrading raises the effect and leaves the use price
			// unchanged.
			Rows.Add(new MFSkillPlayerRow("DEFENCE_BOOSTER_ALL_LV1","3","1","Defence","Reduces the damage all units take by {0}% for {1} seconds.","10","10","DEFENCE_BOOSTER_ALL","1","3","0","1","100","60","True"));
			Rows.Add(new MFSkillPlayerRow("DEFENCE_BOOSTER_ALL_LV2","3","2","Defence","Reduces the damage all units take by {0}% for {1} seconds.","15","10","DEFENCE_BOOSTER_ALL","2","9","100","1","100","60","True"));
			Rows.Add(new MFSkillPlayerRow("DEFENCE_BOOSTER_ALL_LV3","3","3","Defence","Reduces the damage all units take by {0}% for {1} seconds.","20","10","DEFENCE_BOOSTER_ALL","3","14","400","1","100","60","True"));
			Rows.Add(new MFSkillPlayerRow("DEFENCE_BOOSTER_ALL_LV4","3","4","Defence","Reduces the damage all units take by {0}% for {1} seconds.","25","10","DEFENCE_BOOSTER_ALL","4","19","1500","1","100","60","True"));
			Rows.Add(new MFSkillPlayerRow("DEFENCE_BOOSTER_ALL_LV5","3","5","Defence","Reduces the damage all units take by {0}% for {1} seconds.","30","10","DEFENCE_BOOSTER_ALL","5","24","5000","1","100","60","True"));
			// Global Heal has no {1} slot, so param2 is empty. param1 climbs by 10 from 30 to 70,
			// while the price per use stays at 30.
			Rows.Add(new MFSkillPlayerRow("GLOBAL_HEAL_LV1","4","1","Global Heal","Heals all units by {0}% of their max HP.","30",string.Empty,"GLOBAL_HEAL","1","1","0","1","30","60","True"));
			Rows.Add(new MFSkillPlayerRow("GLOBAL_HEAL_LV2","4","2","Global Heal","Heals all units by {0}% of their max HP.","40",string.Empty,"GLOBAL_HEAL","2","7","100","1","30","60","True"));
			Rows.Add(new MFSkillPlayerRow("GLOBAL_HEAL_LV3","4","3","Global Heal","Heals all units by {0}% of their max HP.","50",string.Empty,"GLOBAL_HEAL","3","12","400","1","30","60","True"));
			Rows.Add(new MFSkillPlayerRow("GLOBAL_HEAL_LV4","4","4","Global Heal","Heals all units by {0}% of their max HP.","60",string.Empty,"GLOBAL_HEAL","4","17","1500","1","30","60","True"));
			Rows.Add(new MFSkillPlayerRow("GLOBAL_HEAL_LV5","4","5","Global Heal","Heals all units by {0}% of their max HP.","70",string.Empty,"GLOBAL_HEAL","5","22","5000","1","30","60","True"));
			Rows.Add(new MFSkillPlayerRow("SPEED_BOOSTER_ALL_LV1","5","1","Speed","Makes all units attack {0}% faster for {1} seconds.","10","10","SPEED_BOOSTER_ALL","1","4","0","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("SPEED_BOOSTER_ALL_LV2","5","2","Speed","Makes all units attack {0}% faster for {1} seconds.","15","10","SPEED_BOOSTER_ALL","2","10","100","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("SPEED_BOOSTER_ALL_LV3","5","3","Speed","Makes all units attack {0}% faster for {1} seconds.","20","10","SPEED_BOOSTER_ALL","3","15","400","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("SPEED_BOOSTER_ALL_LV4","5","4","Speed","Makes all units attack {0}% faster for {1} seconds.","25","10","SPEED_BOOSTER_ALL","4","20","1500","0","0","60","True"));
			Rows.Add(new MFSkillPlayerRow("SPEED_BOOSTER_ALL_LV5","5","5","Speed","Makes all units attack {0}% faster for {1} seconds.","30","10","SPEED_BOOSTER_ALL","5","25","5000","0","0","60","True"));
			// All Invincible rows are identical apart from id and level. They have the longest
			// cooldown, 180, and are the only rows with usepricetype 2.
			Rows.Add(new MFSkillPlayerRow("UNBEATABLE_ALL_LV1","6","1","Invincible","Makes all units invincible for {0} seconds.","3",string.Empty,"UNBEATABLE_ALL","1","5","0","2","5","180","False"));
			Rows.Add(new MFSkillPlayerRow("UNBEATABLE_ALL_LV2","6","2","Invincible","Makes all units invincible for {0} seconds.","3",string.Empty,"UNBEATABLE_ALL","1","5","0","2","5","180","False"));
			Rows.Add(new MFSkillPlayerRow("UNBEATABLE_ALL_LV3","6","3","Invincible","Makes all units invincible for {0} seconds.","3",string.Empty,"UNBEATABLE_ALL","1","5","0","2","5","180","False"));
			Rows.Add(new MFSkillPlayerRow("UNBEATABLE_ALL_LV4","6","4","Invincible","Makes all units invincible for {0} seconds.","3",string.Empty,"UNBEATABLE_ALL","1","5","0","2","5","180","False"));
			Rows.Add(new MFSkillPlayerRow("UNBEATABLE_ALL_LV5","6","5","Invincible","Makes all units invincible for {0} seconds.","3",string.Empty,"UNBEATABLE_ALL","1","5","0","2","5","180","False"));
		}

		/// <summary>
		/// Exposes GetRow through the IGoogleFuDB interface, widening the result to IGoogleFuRow.
		/// </summary>
		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Linear scan where the first match wins. The id must match exactly, including case; the
		/// stored ids were trimmed but the argument is not.
		/// </summary>
		public MFSkillPlayerRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Holds the mission table as one shared list that the private constructor fills once, and the
 * static Instance hands every caller that same object. Lookups go through GetRow, or through
 * GetGenRow when the caller only knows the IGoogleFuDB interface, and both match a row by its
 * exact id. Each mission type has three rows in level order, so ids ending in 1, 2 and 3 reach one
 * threshold after another.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Missions: for each MISSION_TYPE (1..14) three levels, each with the count to reach and its
	/// reward. FAIL_COUNT (10) and SUCCESS_COUNT (11) are kept so every type has a level-1 row,
	/// though the mission list never shows them.
	/// </summary>
	public sealed class MFMissionList : IGoogleFuDB
	{
		/// <summary>
		/// The list is public and mutable, so anything added or removed here is seen by every user
		/// of Instance, and GetRow returns the first row in this order whose id matches.
		/// </summary>
		public List<MFMissionListRow> Rows = new List<MFMissionListRow>();
		public static MFMissionList Instance { get { return instance; } }
		/// <summary>
		/// The static initializer builds this on first use of the type, so the rows are created
		/// once, and the private constructor keeps other code from building a second copy.
		/// </summary>
		static readonly MFMissionList instance = new MFMissionList();

		private MFMissionList()
		{
			// Columns: id, missiontype, missinlevel, count, rewardpricetype, rewardpriceamount.
			// Level 1 pays 100 coins (GOLD), level 2 pays 5 jewels and level 3 pays 15 jewels.
			Rows.Add(new MFMissionListRow("GAMBLE_COUNT_1","1","1","10","1","100"));
			// Thresholds rise with the level, so for type 1 they are 10, then 50, then 200.
			Rows.Add(new MFMissionListRow("GAMBLE_COUNT_2","1","2","50","2","5"));
			Rows.Add(new MFMissionListRow("GAMBLE_COUNT_3","1","3","200","2","15"));
			Rows.Add(new MFMissionListRow("MIX_COUNT_1","2","1","5","1","100"));
			Rows.Add(new MFMissionListRow("MIX_COUNT_2","2","2","30","2","5"));
			Rows.Add(new MFMissionListRow("MIX_COUNT_3","2","3","100","2","15"));
			Rows.Add(new MFMissionListRow("MUTANT_COUNT_1","3","1","1","1","100"));
			Rows.Add(new MFMissionListRow("MUTANT_COUNT_2","3","2","3","2","5"));
			Rows.Add(new MFMissionListRow("MUTANT_COUNT_3","3","3","10","2","15"));
			Rows.Add(new MFMissionListRow("STAGE_CLEAR_COUNT_1","4","1","1","1","100"));
			Rows.Add(new MFMissionListRow("STAGE_CLEAR_COUNT_2","4","2","5","2","5"));
			Rows.Add(new MFMissionListRow("STAGE_CLEAR_COUNT_3","4","3","20","2","15"));
			Rows.Add(new MFMissionListRow("CLEAR_BOSS_COUNT_1","5","1","1","1","100"));
			Rows.Add(new MFMissionListRow("CLEAR_BOSS_COUNT_2","5","2","5","2","5"));
			Rows.Add(new MFMissionListRow("CLEAR_BOSS_COUNT_3","5","3","20","2","15"));
			Rows.Add(new MFMissionListRow("DPS_UPGRADE_COUNT_1","6","1","1","1","100"));
			Rows.Add(new MFMissionListRow("DPS_UPGRADE_COUNT_2","6","2","5","2","5"));
			Rows.Add(new MFMissionListRow("DPS_UPGRADE_COUNT_3","6","3","15","2","15"));
			Rows.Add(new MFMissionListRow("HP_UPGRADE_COUNT_1","7","1","1","1","100"));
			Rows.Add(new MFMissionListRow("HP_UPGRADE_COUNT_2","7","2","5","2","5"));
			Rows.Add(new MFMissionListRow("HP_UPGRADE_COUNT_3","7","3","15","2","15"));
			Rows.Add(new MFMissionListRow("SKILL_UPGRADE_COUNT_1","8","1","1","1","100"));
			Rows.Add(new MFMissionListRow("SKILL_UPGRADE_COUNT_2","8","2","5","2","5"));
			Rows.Add(new MFMissionListRow("SKILL_UPGRADE_COUNT_3","8","3","15","2","15"));
			// Type 9 has the largest thresholds, 500, 5000 and 50000, each ten times the one
			// before.
			Rows.Add(new MFMissionListRow("AQUIRE_COIN_TOTAL_AMOUNT_1","9","1","500","1","100"));
			Rows.Add(new MFMissionListRow("AQUIRE_COIN_TOTAL_AMOUNT_2","9","2","5000","2","5"));
			Rows.Add(new MFMissionListRow("AQUIRE_COIN_TOTAL_AMOUNT_3","9","3","50000","2","15"));
			Rows.Add(new MFMissionListRow("FAIL_COUNT_1","10","1","1","1","100"));
			Rows.Add(new MFMissionListRow("FAIL_COUNT_2","10","2","5","2","5"));
			Rows.Add(new MFMissionListRow("FAIL_COUNT_3","10","3","10","2","15"));
			Rows.Add(new MFMissionListRow("SUCCESS_COUNT_1","11","1","1","1","100"));
			Rows.Add(new MFMissionListRow("SUCCESS_COUNT_2","11","2","3","2","5"));
			Rows.Add(new MFMissionListRow("SUCCESS_COUNT_3","11","3","5","2","15"));
			Rows.Add(new MFMissionListRow("KARMA_COUNT_1","12","1","1","1","100"));
			Rows.Add(new MFMissionListRow("KARMA_COUNT_2","12","2","3","2","5"));
			Rows.Add(new MFMissionListRow("KARMA_COUNT_3","12","3","5","2","15"));
			Rows.Add(new MFMissionListRow("AQUIRE_RANDOMBOX_COUNT_1","13","1","1","1","100"));
			Rows.Add(new MFMissionListRow("AQUIRE_RANDOMBOX_COUNT_2","13","2","5","2","5"));
			Rows.Add(new MFMissionListRow("AQUIRE_RANDOMBOX_COUNT_3","13","3","20","2","15"));
			Rows.Add(new MFMissionListRow("MIX_GEM_COUNT_1","14","1","1","1","100"));
			Rows.Add(new MFMissionListRow("MIX_GEM_COUNT_2","14","2","5","2","5"));
			Rows.Add(new MFMissionListRow("MIX_GEM_COUNT_3","14","3","20","2","15"));
		}

		/// <summary>
		/// This is the same lookup, returned through the IGoogleFuRow interface for code that
		/// handles every table alike, and a missing id gives null here too.
		/// </summary>
		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// This is a linear scan with an exact, case-sensitive match on _id that returns null when
		/// no row matches, so callers must check the result before use.
		/// </summary>
		public MFMissionListRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

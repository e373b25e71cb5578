/*
 * Keeps a single table of five rows for the all-friends critical skill. The private constructor
 * fills it before the static instance is first read, and callers read it by id through Instance,
 * GetRow and GetGenRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CRITICAL_BOOSTER_ALL skill (SkillCriticalBoosterAll), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCriticalBoosterAll : IGoogleFuDB
	{
		public List<MFSkillCriticalBoosterAllRow> Rows = new List<MFSkillCriticalBoosterAllRow>();
		public static MFSkillCriticalBoosterAll Instance { get { return instance; } }
		static readonly MFSkillCriticalBoosterAll instance = new MFSkillCriticalBoosterAll();

		private MFSkillCriticalBoosterAll()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillCriticalBoosterAllRow("LV_1", "Critical Booster All", "Raises the critical chance of all friends by {0}% for {1} seconds.", "10", "10", "1", "20"));
			// Values line up with MFSkillCriticalBooster at the same level: LV_2 has param1 "15"
			// and param2 "10", which are that table's LV_2 addprobability and duration, while
			// delay here is 20 instead of 15.
			Rows.Add(new MFSkillCriticalBoosterAllRow("LV_2", "Critical Booster All", "Raises the critical chance of all friends by {0}% for {1} seconds.", "15", "10", "2", "20"));
			Rows.Add(new MFSkillCriticalBoosterAllRow("LV_3", "Critical Booster All", "Raises the critical chance of all friends by {0}% for {1} seconds.", "20", "10", "3", "20"));
			Rows.Add(new MFSkillCriticalBoosterAllRow("LV_4", "Critical Booster All", "Raises the critical chance of all friends by {0}% for {1} seconds.", "25", "10", "4", "20"));
			Rows.Add(new MFSkillCriticalBoosterAllRow("LV_5", "Critical Booster All", "Raises the critical chance of all friends by {0}% for {1} seconds.", "30", "10", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// An unmatched id, including one that differs only in case, returns null.
		/// </summary>
		public MFSkillCriticalBoosterAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

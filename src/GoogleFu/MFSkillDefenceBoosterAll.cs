/*
 * Keeps one shared table of five levels for the all-friends defence skill, which the private
 * constructor fills before the static instance is first read. Callers look rows up by id through
 * Instance, GetRow or GetGenRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The DEFENCE_BOOSTER_ALL skill (SkillDefenceBoosterAll), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillDefenceBoosterAll : IGoogleFuDB
	{
		public List<MFSkillDefenceBoosterAllRow> Rows = new List<MFSkillDefenceBoosterAllRow>();
		public static MFSkillDefenceBoosterAll Instance { get { return instance; } }
		static readonly MFSkillDefenceBoosterAll instance = new MFSkillDefenceBoosterAll();

		private MFSkillDefenceBoosterAll()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillDefenceBoosterAllRow("LV_1", "Defence Booster All", "All friends take {0}% less damage for {1} seconds.", "10", "10", "1", "20"));
			// param1 and param2 match MFSkillDefenceBooster's defencepercent and duration at the
			// same level, for example 15 and 10 for LV_2; delay here is 20 at every level.
			Rows.Add(new MFSkillDefenceBoosterAllRow("LV_2", "Defence Booster All", "All friends take {0}% less damage for {1} seconds.", "15", "10", "2", "20"));
			Rows.Add(new MFSkillDefenceBoosterAllRow("LV_3", "Defence Booster All", "All friends take {0}% less damage for {1} seconds.", "20", "10", "3", "20"));
			Rows.Add(new MFSkillDefenceBoosterAllRow("LV_4", "Defence Booster All", "All friends take {0}% less damage for {1} seconds.", "25", "10", "4", "20"));
			Rows.Add(new MFSkillDefenceBoosterAllRow("LV_5", "Defence Booster All", "All friends take {0}% less damage for {1} seconds.", "30", "10", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Ids are compared exactly, so only the trimmed "LV_n" form finds a row, and anything else
		/// returns null.
		/// </summary>
		public MFSkillDefenceBoosterAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

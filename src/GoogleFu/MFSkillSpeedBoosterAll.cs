/*
 * Holds a table of five levels for the skill that speeds up every friend. The private constructor
 * fills it when the static instance is initialized. GetRow and GetGenRow search that list by id.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The SPEED_BOOSTER_ALL skill (SkillSpeedBoosterAll), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillSpeedBoosterAll : IGoogleFuDB
	{
		public List<MFSkillSpeedBoosterAllRow> Rows = new List<MFSkillSpeedBoosterAllRow>();
		public static MFSkillSpeedBoosterAll Instance { get { return instance; } }
		static readonly MFSkillSpeedBoosterAll instance = new MFSkillSpeedBoosterAll();

		private MFSkillSpeedBoosterAll()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillSpeedBoosterAllRow("LV_1", "Speed Booster All", "All friends attack {0}% faster for {1} seconds.", "10", "10", "1", "20"));
			// These rows have no numeric duration or percent column; the rising percent "15" and
			// the "10" seconds are passed only as the param1 and param2 cells.
			Rows.Add(new MFSkillSpeedBoosterAllRow("LV_2", "Speed Booster All", "All friends attack {0}% faster for {1} seconds.", "15", "10", "2", "20"));
			Rows.Add(new MFSkillSpeedBoosterAllRow("LV_3", "Speed Booster All", "All friends attack {0}% faster for {1} seconds.", "20", "10", "3", "20"));
			Rows.Add(new MFSkillSpeedBoosterAllRow("LV_4", "Speed Booster All", "All friends attack {0}% faster for {1} seconds.", "25", "10", "4", "20"));
			Rows.Add(new MFSkillSpeedBoosterAllRow("LV_5", "Speed Booster All", "All friends attack {0}% faster for {1} seconds.", "30", "10", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Rows is a public list, so rows added later are found as well, but Find stops at the
		/// first matching _id.
		/// </summary>
		public MFSkillSpeedBoosterAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Keeps one shared table of five defence-booster levels, which the private constructor fills
 * before the static instance is first read. Callers search it by id through Instance, GetRow or
 * GetGenRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The DEFENCE_BOOSTER skill (SkillDefenceBooster), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillDefenceBooster : IGoogleFuDB
	{
		public List<MFSkillDefenceBoosterRow> Rows = new List<MFSkillDefenceBoosterRow>();
		public static MFSkillDefenceBooster Instance { get { return instance; } }
		static readonly MFSkillDefenceBooster instance = new MFSkillDefenceBooster();

		private MFSkillDefenceBooster()
		{
			// id, name, description, param1, param2, level, delay, defencepercent, duration
			Rows.Add(new MFSkillDefenceBoosterRow("LV_1", "Defence +{0}%", "Takes {0}% less damage for {1} seconds.", "10", "10", "1", "15", "10", "10"));
			// param1 repeats defencepercent and param2 repeats duration, so LV_2 carries "15" and
			// "10" twice; delay stays 15 at every level.
			Rows.Add(new MFSkillDefenceBoosterRow("LV_2", "Defence +{0}%", "Takes {0}% less damage for {1} seconds.", "15", "10", "2", "15", "15", "10"));
			Rows.Add(new MFSkillDefenceBoosterRow("LV_3", "Defence +{0}%", "Takes {0}% less damage for {1} seconds.", "20", "10", "3", "15", "20", "10"));
			Rows.Add(new MFSkillDefenceBoosterRow("LV_4", "Defence +{0}%", "Takes {0}% less damage for {1} seconds.", "25", "10", "4", "15", "25", "10"));
			Rows.Add(new MFSkillDefenceBoosterRow("LV_5", "Defence +{0}%", "Takes {0}% less damage for {1} seconds.", "30", "10", "5", "15", "30", "10"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Find returns the first row whose id equals the argument exactly, or null when there is
		/// none.
		/// </summary>
		public MFSkillDefenceBoosterRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

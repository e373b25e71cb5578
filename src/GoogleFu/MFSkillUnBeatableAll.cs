/*
 * Holds the UNBEATABLE_ALL table as one shared instance whose five rows are built by the private
 * constructor when the type is first used. Callers reach it through Instance and look up a level
 * by exact id with GetRow, or with GetGenRow through IGoogleFuDB.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The UNBEATABLE_ALL skill (SkillUnBeatableAll), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillUnBeatableAll : IGoogleFuDB
	{
		public List<MFSkillUnBeatableAllRow> Rows = new List<MFSkillUnBeatableAllRow>();
		public static MFSkillUnBeatableAll Instance { get { return instance; } }
		static readonly MFSkillUnBeatableAll instance = new MFSkillUnBeatableAll();

		private MFSkillUnBeatableAll()
		{
			// id, name, description, param1, param2, level, duration, delay
			Rows.Add(new MFSkillUnBeatableAllRow("LV_1", "Invincible All", "All friends take no damage for {0} seconds.", "3", "", "1", "3", "20"));
			// param1 repeats the duration as text for the {0} in description, so the two cells
			// must change together: 3.5 here in both.
			Rows.Add(new MFSkillUnBeatableAllRow("LV_2", "Invincible All", "All friends take no damage for {0} seconds.", "3.5", "", "2", "3.5", "20"));
			Rows.Add(new MFSkillUnBeatableAllRow("LV_3", "Invincible All", "All friends take no damage for {0} seconds.", "4", "", "3", "4", "20"));
			Rows.Add(new MFSkillUnBeatableAllRow("LV_4", "Invincible All", "All friends take no damage for {0} seconds.", "4.5", "", "4", "4.5", "20"));
			Rows.Add(new MFSkillUnBeatableAllRow("LV_5", "Invincible All", "All friends take no damage for {0} seconds.", "5", "", "5", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// List.Find compares ids exactly, case included, and gives null when no row matches.
		/// </summary>
		public MFSkillUnBeatableAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

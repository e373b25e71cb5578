/*
 * Holds the five BUTTERFLY skill levels as one shared table, built once in the constructor and
 * looked up by exact id through GetRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The BUTTERFLY skill (SkillButterFly), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillButterFly : IGoogleFuDB
	{
		public List<MFSkillButterFlyRow> Rows = new List<MFSkillButterFlyRow>();
		public static MFSkillButterFly Instance { get { return instance; } }
		static readonly MFSkillButterFly instance = new MFSkillButterFly();

		private MFSkillButterFly()
		{
			// id, name, description, param1, param2, level, delay, damage, projectileid
			Rows.Add(new MFSkillButterFlyRow("LV_1", "Butterfly", "Sends butterflies that deal {0} of DPS as damage.", "300%", "", "1", "12", "3", "SKILL_BUTTERFLY"));
			Rows.Add(new MFSkillButterFlyRow("LV_2", "Butterfly", "Sends butterflies that deal {0} of DPS as damage.", "400%", "", "2", "12", "4", "SKILL_BUTTERFLY"));
			Rows.Add(new MFSkillButterFlyRow("LV_3", "Butterfly", "Sends butterflies that deal {0} of DPS as damage.", "500%", "", "3", "12", "5", "SKILL_BUTTERFLY"));
			Rows.Add(new MFSkillButterFlyRow("LV_4", "Butterfly", "Sends butterflies that deal {0} of DPS as damage.", "600%", "", "4", "12", "6", "SKILL_BUTTERFLY"));
			Rows.Add(new MFSkillButterFlyRow("LV_5", "Butterfly", "Sends butterflies that deal {0} of DPS as damage.", "700%", "", "5", "12", "7", "SKILL_BUTTERFLY"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Find returns null for an id that is not listed, such as "LV_6".
		/// </summary>
		public MFSkillButterFlyRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

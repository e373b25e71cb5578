/*
 * Holds the five CRASH skill levels as one shared table, built once in the constructor and found
 * by exact id through GetRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CRASH skill (SkillCrash), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCrash : IGoogleFuDB
	{
		public List<MFSkillCrashRow> Rows = new List<MFSkillCrashRow>();
		public static MFSkillCrash Instance { get { return instance; } }
		static readonly MFSkillCrash instance = new MFSkillCrash();

		private MFSkillCrash()
		{
			// id, name, description, param1, param2, level, delay, damage, message, projectileid
			Rows.Add(new MFSkillCrashRow("LV_1", "Crash", "Smashes the enemy for {0} of DPS as damage.", "1000%", "", "1", "20", "10", "Everyone, stand back!\nCrash!", "SKILL_CRASH"));
			Rows.Add(new MFSkillCrashRow("LV_2", "Crash", "Smashes the enemy for {0} of DPS as damage.", "1500%", "", "2", "20", "15", "Everyone, stand back!\nCrash!", "SKILL_CRASH"));
			Rows.Add(new MFSkillCrashRow("LV_3", "Crash", "Smashes the enemy for {0} of DPS as damage.", "2000%", "", "3", "20", "20", "Everyone, stand back!\nCrash!", "SKILL_CRASH"));
			Rows.Add(new MFSkillCrashRow("LV_4", "Crash", "Smashes the enemy for {0} of DPS as damage.", "2500%", "", "4", "20", "25", "Everyone, stand back!\nCrash!", "SKILL_CRASH"));
			Rows.Add(new MFSkillCrashRow("LV_5", "Crash", "Smashes the enemy for {0} of DPS as damage.", "3000%", "", "5", "20", "30", "Everyone, stand back!\nCrash!", "SKILL_CRASH"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Returns null for an id that is not in Rows, such as "LV_0".
		/// </summary>
		public MFSkillCrashRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

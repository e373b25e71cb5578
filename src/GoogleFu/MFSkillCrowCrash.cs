/*
 * Keeps one shared table of five crow-crash levels, which the private constructor fills before the
 * static instance is first read. Rows are looked up by id through Instance with GetRow or
 * GetGenRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CROW_CRASH skill (SkillCrowCrash), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCrowCrash : IGoogleFuDB
	{
		public List<MFSkillCrowCrashRow> Rows = new List<MFSkillCrowCrashRow>();
		public static MFSkillCrowCrash Instance { get { return instance; } }
		static readonly MFSkillCrowCrash instance = new MFSkillCrowCrash();

		private MFSkillCrowCrash()
		{
			// id, name, description, param1, param2, level, delay, damage, projectileid
			Rows.Add(new MFSkillCrowCrashRow("LV_1", "Crow Crash", "Sends crows that deal {0} of DPS as damage.", "300%", "", "1", "15", "3", "SKILL_CROW_CRASH"));
			// param1 is the damage multiplier written as a percent: LV_2 pairs "400%" with damage
			// "4", and 4 × 100 = 400.
			Rows.Add(new MFSkillCrowCrashRow("LV_2", "Crow Crash", "Sends crows that deal {0} of DPS as damage.", "400%", "", "2", "15", "4", "SKILL_CROW_CRASH"));
			Rows.Add(new MFSkillCrowCrashRow("LV_3", "Crow Crash", "Sends crows that deal {0} of DPS as damage.", "500%", "", "3", "15", "5", "SKILL_CROW_CRASH"));
			Rows.Add(new MFSkillCrowCrashRow("LV_4", "Crow Crash", "Sends crows that deal {0} of DPS as damage.", "600%", "", "4", "15", "6", "SKILL_CROW_CRASH"));
			Rows.Add(new MFSkillCrowCrashRow("LV_5", "Crow Crash", "Sends crows that deal {0} of DPS as damage.", "700%", "", "5", "15", "7", "SKILL_CROW_CRASH"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Lookup is an exact, case-sensitive id compare, and a missing id yields null.
		/// </summary>
		public MFSkillCrowCrashRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Builds the five PERFECT_CURE_ALL levels once in a static singleton and finds one by exact,
 * case-sensitive id; an unknown id gives null. The number of recipients grows with the level, and
 * the cure level tracks the level itself.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The PERFECT_CURE_ALL skill (SkillPerfectCureAll), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillPerfectCureAll : IGoogleFuDB
	{
		public List<MFSkillPerfectCureAllRow> Rows = new List<MFSkillPerfectCureAllRow>();
		public static MFSkillPerfectCureAll Instance { get { return instance; } }
		static readonly MFSkillPerfectCureAll instance = new MFSkillPerfectCureAll();

		private MFSkillPerfectCureAll()
		{
			// id, name, description, param1, param2, level, delay, firecount
			Rows.Add(new MFSkillPerfectCureAllRow("LV_1", "Perfect Cure All", "Sends a level {1} perfect cure to up to {0} friends.", "2", "1", "1", "20", "2"));
			// param1 is the friend count as text and equals firecount, which is level + 1. param2
			// is the cure level and equals level, so LV_2 reaches up to 3 friends with level 2
			// cures.
			Rows.Add(new MFSkillPerfectCureAllRow("LV_2", "Perfect Cure All", "Sends a level {1} perfect cure to up to {0} friends.", "3", "2", "2", "20", "3"));
			Rows.Add(new MFSkillPerfectCureAllRow("LV_3", "Perfect Cure All", "Sends a level {1} perfect cure to up to {0} friends.", "4", "3", "3", "20", "4"));
			Rows.Add(new MFSkillPerfectCureAllRow("LV_4", "Perfect Cure All", "Sends a level {1} perfect cure to up to {0} friends.", "5", "4", "4", "20", "5"));
			Rows.Add(new MFSkillPerfectCureAllRow("LV_5", "Perfect Cure All", "Sends a level {1} perfect cure to up to {0} friends.", "6", "5", "5", "20", "6"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillPerfectCureAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

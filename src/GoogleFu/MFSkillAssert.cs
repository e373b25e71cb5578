using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The ASSERT skill (SkillAssert), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillAssert : IGoogleFuDB
	{
		public List<MFSkillAssertRow> Rows = new List<MFSkillAssertRow>();
		public static MFSkillAssert Instance { get { return instance; } }
		static readonly MFSkillAssert instance = new MFSkillAssert();

		private MFSkillAssert()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillAssertRow("LV_1", "Dive Attack", "Dives onto the enemy and deals {0} of DPS as damage.", "300%", "", "1", "15", "3"));
			Rows.Add(new MFSkillAssertRow("LV_2", "Dive Attack", "Dives onto the enemy and deals {0} of DPS as damage.", "400%", "", "2", "15", "4"));
			Rows.Add(new MFSkillAssertRow("LV_3", "Dive Attack", "Dives onto the enemy and deals {0} of DPS as damage.", "500%", "", "3", "15", "5"));
			Rows.Add(new MFSkillAssertRow("LV_4", "Dive Attack", "Dives onto the enemy and deals {0} of DPS as damage.", "600%", "", "4", "15", "6"));
			Rows.Add(new MFSkillAssertRow("LV_5", "Dive Attack", "Dives onto the enemy and deals {0} of DPS as damage.", "700%", "", "5", "15", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillAssertRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

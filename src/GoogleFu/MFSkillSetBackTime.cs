using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The SET_BACK_TIME skill (SkillSetBackTime), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillSetBackTime : IGoogleFuDB
	{
		public List<MFSkillSetBackTimeRow> Rows = new List<MFSkillSetBackTimeRow>();
		public static MFSkillSetBackTime Instance { get { return instance; } }
		static readonly MFSkillSetBackTime instance = new MFSkillSetBackTime();

		private MFSkillSetBackTime()
		{
			// id, name, description, param1, param2, level, delay, timevalue
			Rows.Add(new MFSkillSetBackTimeRow("LV_1", "Set Back Time", "Adds {0} seconds to the stage timer.", "10", "", "1", "20", "10"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillSetBackTimeRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

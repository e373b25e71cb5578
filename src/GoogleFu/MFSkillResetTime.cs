using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The RESET_TIME skill (SkillResetTime), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillResetTime : IGoogleFuDB
	{
		public List<MFSkillResetTimeRow> Rows = new List<MFSkillResetTimeRow>();
		public static MFSkillResetTime Instance { get { return instance; } }
		static readonly MFSkillResetTime instance = new MFSkillResetTime();

		private MFSkillResetTime()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillResetTimeRow("LV_1", "Reset Time", "Sets the stage timer back to full.", "", "", "1", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillResetTimeRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

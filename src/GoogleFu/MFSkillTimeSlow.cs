using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The SLOW_TIME skill (SkillSlowTime), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillTimeSlow : IGoogleFuDB
	{
		public List<MFSkillTimeSlowRow> Rows = new List<MFSkillTimeSlowRow>();
		public static MFSkillTimeSlow Instance { get { return instance; } }
		static readonly MFSkillTimeSlow instance = new MFSkillTimeSlow();

		private MFSkillTimeSlow()
		{
			// id, name, description, param1, param2, level, delay, duration, addtimescale
			Rows.Add(new MFSkillTimeSlowRow("LV_1", "Slow Time", "Slows the stage timer by {0} for {1} seconds.", "30%", "5", "1", "20", "5", "0.3"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillTimeSlowRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

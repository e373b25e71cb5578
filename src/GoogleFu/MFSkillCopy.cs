using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The COPY skill (SkillCopy), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCopy : IGoogleFuDB
	{
		public List<MFSkillCopyRow> Rows = new List<MFSkillCopyRow>();
		public static MFSkillCopy Instance { get { return instance; } }
		static readonly MFSkillCopy instance = new MFSkillCopy();

		private MFSkillCopy()
		{
			// id, name, description, param1, param2, level, delay, duration
			Rows.Add(new MFSkillCopyRow("LV_1", "Copy", "Makes a copy of itself that fights for {0} seconds.", "6", "", "1", "20", "6"));
			Rows.Add(new MFSkillCopyRow("LV_2", "Copy", "Makes a copy of itself that fights for {0} seconds.", "7", "", "2", "20", "7"));
			Rows.Add(new MFSkillCopyRow("LV_3", "Copy", "Makes a copy of itself that fights for {0} seconds.", "8", "", "3", "20", "8"));
			Rows.Add(new MFSkillCopyRow("LV_4", "Copy", "Makes a copy of itself that fights for {0} seconds.", "9", "", "4", "20", "9"));
			Rows.Add(new MFSkillCopyRow("LV_5", "Copy", "Makes a copy of itself that fights for {0} seconds.", "10", "", "5", "20", "10"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillCopyRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

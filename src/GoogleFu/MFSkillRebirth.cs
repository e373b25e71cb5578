using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The REBIRTH skill (SkillRebirth), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillRebirth : IGoogleFuDB
	{
		public List<MFSkillRebirthRow> Rows = new List<MFSkillRebirthRow>();
		public static MFSkillRebirth Instance { get { return instance; } }
		static readonly MFSkillRebirth instance = new MFSkillRebirth();

		private MFSkillRebirth()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillRebirthRow("LV_1", "Rebirth", "Brings a fallen friend back to life.", "", "", "1", "20"));
			Rows.Add(new MFSkillRebirthRow("LV_2", "Rebirth", "Brings a fallen friend back to life.", "", "", "2", "20"));
			Rows.Add(new MFSkillRebirthRow("LV_3", "Rebirth", "Brings a fallen friend back to life.", "", "", "3", "20"));
			Rows.Add(new MFSkillRebirthRow("LV_4", "Rebirth", "Brings a fallen friend back to life.", "", "", "4", "20"));
			Rows.Add(new MFSkillRebirthRow("LV_5", "Rebirth", "Brings a fallen friend back to life.", "", "", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillRebirthRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

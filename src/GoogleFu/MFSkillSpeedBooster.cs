using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The SPEED_BOOSTER skill (SkillSpeedBooster), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillSpeedBooster : IGoogleFuDB
	{
		public List<MFSkillSpeedBoosterRow> Rows = new List<MFSkillSpeedBoosterRow>();
		public static MFSkillSpeedBooster Instance { get { return instance; } }
		static readonly MFSkillSpeedBooster instance = new MFSkillSpeedBooster();

		private MFSkillSpeedBooster()
		{
			// id, name, description, param1, param2, level, delay, duration, firedelaypercent
			Rows.Add(new MFSkillSpeedBoosterRow("LV_1", "Speed +{0}%", "Attacks {0}% faster for {1} seconds.", "10", "10", "1", "15", "10", "10"));
			Rows.Add(new MFSkillSpeedBoosterRow("LV_2", "Speed +{0}%", "Attacks {0}% faster for {1} seconds.", "15", "10", "2", "15", "10", "15"));
			Rows.Add(new MFSkillSpeedBoosterRow("LV_3", "Speed +{0}%", "Attacks {0}% faster for {1} seconds.", "20", "10", "3", "15", "10", "20"));
			Rows.Add(new MFSkillSpeedBoosterRow("LV_4", "Speed +{0}%", "Attacks {0}% faster for {1} seconds.", "25", "10", "4", "15", "10", "25"));
			Rows.Add(new MFSkillSpeedBoosterRow("LV_5", "Speed +{0}%", "Attacks {0}% faster for {1} seconds.", "30", "10", "5", "15", "10", "30"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillSpeedBoosterRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Holds the WATER_CANNON table as one shared instance built on first use: five rows whose damage
 * grows by one each level while delay stays at 12. GetRow finds a level by exact id, and GetGenRow
 * returns the same row as an IGoogleFuRow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The WATER_CANNON skill (SkillWaterCannon), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillWaterCannon : IGoogleFuDB
	{
		public List<MFSkillWaterCannonRow> Rows = new List<MFSkillWaterCannonRow>();
		public static MFSkillWaterCannon Instance { get { return instance; } }
		static readonly MFSkillWaterCannon instance = new MFSkillWaterCannon();

		private MFSkillWaterCannon()
		{
			// id, name, description, param1, param2, damage, level, delay
			Rows.Add(new MFSkillWaterCannonRow("LV_1", "Water Cannon", "Fires a water cannon that deals {0} of DPS as damage.", "300%", "", "3", "1", "12"));
			// Here damage comes before level in the arguments, unlike MFSkillUnBeatable and
			// MFSkillSpreadGold. param1 is damage written as a percent of DPS for the {0}, so 4
			// shows as 400%.
			Rows.Add(new MFSkillWaterCannonRow("LV_2", "Water Cannon", "Fires a water cannon that deals {0} of DPS as damage.", "400%", "", "4", "2", "12"));
			Rows.Add(new MFSkillWaterCannonRow("LV_3", "Water Cannon", "Fires a water cannon that deals {0} of DPS as damage.", "500%", "", "5", "3", "12"));
			Rows.Add(new MFSkillWaterCannonRow("LV_4", "Water Cannon", "Fires a water cannon that deals {0} of DPS as damage.", "600%", "", "6", "4", "12"));
			Rows.Add(new MFSkillWaterCannonRow("LV_5", "Water Cannon", "Fires a water cannon that deals {0} of DPS as damage.", "700%", "", "7", "5", "12"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillWaterCannonRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The UNBEATABLE skill (SkillUnBeatable), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillUnBeatable : IGoogleFuDB
	{
		public List<MFSkillUnBeatableRow> Rows = new List<MFSkillUnBeatableRow>();
		public static MFSkillUnBeatable Instance { get { return instance; } }
		static readonly MFSkillUnBeatable instance = new MFSkillUnBeatable();

		private MFSkillUnBeatable()
		{
			// id, name, description, param1, param2, level, duration, delay
			Rows.Add(new MFSkillUnBeatableRow("LV_1", "Invincible", "Takes no damage for {0} seconds.", "3", "", "1", "3", "20"));
			Rows.Add(new MFSkillUnBeatableRow("LV_2", "Invincible", "Takes no damage for {0} seconds.", "3.5", "", "2", "3.5", "20"));
			Rows.Add(new MFSkillUnBeatableRow("LV_3", "Invincible", "Takes no damage for {0} seconds.", "4", "", "3", "4", "20"));
			Rows.Add(new MFSkillUnBeatableRow("LV_4", "Invincible", "Takes no damage for {0} seconds.", "4.5", "", "4", "4.5", "20"));
			Rows.Add(new MFSkillUnBeatableRow("LV_5", "Invincible", "Takes no damage for {0} seconds.", "5", "", "5", "5", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillUnBeatableRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

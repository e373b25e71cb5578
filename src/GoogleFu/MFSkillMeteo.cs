using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The METEO skill (SkillMeteo), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillMeteo : IGoogleFuDB
	{
		public List<MFSkillMeteoRow> Rows = new List<MFSkillMeteoRow>();
		public static MFSkillMeteo Instance { get { return instance; } }
		static readonly MFSkillMeteo instance = new MFSkillMeteo();

		private MFSkillMeteo()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillMeteoRow("LV_1", "Meteor", "Drops meteors that deal {0} of DPS as damage.", "300%", "", "1", "15", "3"));
			Rows.Add(new MFSkillMeteoRow("LV_2", "Meteor", "Drops meteors that deal {0} of DPS as damage.", "400%", "", "2", "15", "4"));
			Rows.Add(new MFSkillMeteoRow("LV_3", "Meteor", "Drops meteors that deal {0} of DPS as damage.", "500%", "", "3", "15", "5"));
			Rows.Add(new MFSkillMeteoRow("LV_4", "Meteor", "Drops meteors that deal {0} of DPS as damage.", "600%", "", "4", "15", "6"));
			Rows.Add(new MFSkillMeteoRow("LV_5", "Meteor", "Drops meteors that deal {0} of DPS as damage.", "700%", "", "5", "15", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillMeteoRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

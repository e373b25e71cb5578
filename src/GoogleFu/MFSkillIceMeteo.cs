using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The ICE_METEO skill (SkillIceMeteo), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillIceMeteo : IGoogleFuDB
	{
		public List<MFSkillIceMeteoRow> Rows = new List<MFSkillIceMeteoRow>();
		public static MFSkillIceMeteo Instance { get { return instance; } }
		static readonly MFSkillIceMeteo instance = new MFSkillIceMeteo();

		private MFSkillIceMeteo()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillIceMeteoRow("LV_1", "Ice Meteor", "Drops ice meteors that deal {0} of DPS as damage.", "300%", "", "1", "15", "3"));
			Rows.Add(new MFSkillIceMeteoRow("LV_2", "Ice Meteor", "Drops ice meteors that deal {0} of DPS as damage.", "400%", "", "2", "15", "4"));
			Rows.Add(new MFSkillIceMeteoRow("LV_3", "Ice Meteor", "Drops ice meteors that deal {0} of DPS as damage.", "500%", "", "3", "15", "5"));
			Rows.Add(new MFSkillIceMeteoRow("LV_4", "Ice Meteor", "Drops ice meteors that deal {0} of DPS as damage.", "600%", "", "4", "15", "6"));
			Rows.Add(new MFSkillIceMeteoRow("LV_5", "Ice Meteor", "Drops ice meteors that deal {0} of DPS as damage.", "700%", "", "5", "15", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillIceMeteoRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

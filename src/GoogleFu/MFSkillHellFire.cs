using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The HELL_FIRE skill (SkillHellFire), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillHellFire : IGoogleFuDB
	{
		public List<MFSkillHellFireRow> Rows = new List<MFSkillHellFireRow>();
		public static MFSkillHellFire Instance { get { return instance; } }
		static readonly MFSkillHellFire instance = new MFSkillHellFire();

		private MFSkillHellFire()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillHellFireRow("LV_1", "Hell Fire", "Breathes fire that deals {0} of DPS as damage.", "300%", "", "1", "15", "3"));
			Rows.Add(new MFSkillHellFireRow("LV_2", "Hell Fire", "Breathes fire that deals {0} of DPS as damage.", "400%", "", "2", "15", "4"));
			Rows.Add(new MFSkillHellFireRow("LV_3", "Hell Fire", "Breathes fire that deals {0} of DPS as damage.", "500%", "", "3", "15", "5"));
			Rows.Add(new MFSkillHellFireRow("LV_4", "Hell Fire", "Breathes fire that deals {0} of DPS as damage.", "600%", "", "4", "15", "6"));
			Rows.Add(new MFSkillHellFireRow("LV_5", "Hell Fire", "Breathes fire that deals {0} of DPS as damage.", "700%", "", "5", "15", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillHellFireRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The DRAGON_SOUL skill (SkillDragonSoul), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillDragonSoul : IGoogleFuDB
	{
		public List<MFSkillDragonSoulRow> Rows = new List<MFSkillDragonSoulRow>();
		public static MFSkillDragonSoul Instance { get { return instance; } }
		static readonly MFSkillDragonSoul instance = new MFSkillDragonSoul();

		private MFSkillDragonSoul()
		{
			// id, name, description, param1, param2, level, delay, restorepercent
			Rows.Add(new MFSkillDragonSoulRow("LV_1", "Dragon Soul", "Restores {0}% of max HP.", "10", "", "1", "15", "10"));
			Rows.Add(new MFSkillDragonSoulRow("LV_2", "Dragon Soul", "Restores {0}% of max HP.", "15", "", "2", "15", "15"));
			Rows.Add(new MFSkillDragonSoulRow("LV_3", "Dragon Soul", "Restores {0}% of max HP.", "20", "", "3", "15", "20"));
			Rows.Add(new MFSkillDragonSoulRow("LV_4", "Dragon Soul", "Restores {0}% of max HP.", "25", "", "4", "15", "25"));
			Rows.Add(new MFSkillDragonSoulRow("LV_5", "Dragon Soul", "Restores {0}% of max HP.", "30", "", "5", "15", "30"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillDragonSoulRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

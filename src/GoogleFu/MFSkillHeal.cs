using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The HEAL skill (SkillHeal), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillHeal : IGoogleFuDB
	{
		public List<MFSkillHealRow> Rows = new List<MFSkillHealRow>();
		public static MFSkillHeal Instance { get { return instance; } }
		static readonly MFSkillHeal instance = new MFSkillHeal();

		private MFSkillHeal()
		{
			// id, name, description, param1, param2, level, delay, healvalue
			Rows.Add(new MFSkillHealRow("LV_1", "Heal", "Heals {0}% of max HP.", "10", "", "1", "10", "10"));
			Rows.Add(new MFSkillHealRow("LV_2", "Heal", "Heals {0}% of max HP.", "15", "", "2", "10", "15"));
			Rows.Add(new MFSkillHealRow("LV_3", "Heal", "Heals {0}% of max HP.", "20", "", "3", "10", "20"));
			Rows.Add(new MFSkillHealRow("LV_4", "Heal", "Heals {0}% of max HP.", "25", "", "4", "10", "25"));
			Rows.Add(new MFSkillHealRow("LV_5", "Heal", "Heals {0}% of max HP.", "30", "", "5", "10", "30"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillHealRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

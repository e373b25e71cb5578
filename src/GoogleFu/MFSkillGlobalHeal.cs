using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GLOBAL_HEAL skill (SkillGlobalHeal), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGlobalHeal : IGoogleFuDB
	{
		public List<MFSkillGlobalHealRow> Rows = new List<MFSkillGlobalHealRow>();
		public static MFSkillGlobalHeal Instance { get { return instance; } }
		static readonly MFSkillGlobalHeal instance = new MFSkillGlobalHeal();

		private MFSkillGlobalHeal()
		{
			// id, name, description, param1, param2, level, delay, healvalue
			Rows.Add(new MFSkillGlobalHealRow("LV_1", "Global Heal", "Heals all friends by {0}% of their max HP.", "30", "", "1", "20", "30"));
			Rows.Add(new MFSkillGlobalHealRow("LV_2", "Global Heal", "Heals all friends by {0}% of their max HP.", "40", "", "2", "20", "40"));
			Rows.Add(new MFSkillGlobalHealRow("LV_3", "Global Heal", "Heals all friends by {0}% of their max HP.", "50", "", "3", "20", "50"));
			Rows.Add(new MFSkillGlobalHealRow("LV_4", "Global Heal", "Heals all friends by {0}% of their max HP.", "60", "", "4", "20", "60"));
			Rows.Add(new MFSkillGlobalHealRow("LV_5", "Global Heal", "Heals all friends by {0}% of their max HP.", "70", "", "5", "20", "70"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillGlobalHealRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

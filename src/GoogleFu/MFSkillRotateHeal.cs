using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The ROTATE_HEAL skill (SkillRotateHeal), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillRotateHeal : IGoogleFuDB
	{
		public List<MFSkillRotateHealRow> Rows = new List<MFSkillRotateHealRow>();
		public static MFSkillRotateHeal Instance { get { return instance; } }
		static readonly MFSkillRotateHeal instance = new MFSkillRotateHeal();

		private MFSkillRotateHeal()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillRotateHealRow("LV_1", "Rotate Heal", "Spins out heals to friends every {0} seconds.", "12", "", "1", "12"));
			Rows.Add(new MFSkillRotateHealRow("LV_2", "Rotate Heal", "Spins out heals to friends every {0} seconds.", "11", "", "2", "11"));
			Rows.Add(new MFSkillRotateHealRow("LV_3", "Rotate Heal", "Spins out heals to friends every {0} seconds.", "10", "", "3", "10"));
			Rows.Add(new MFSkillRotateHealRow("LV_4", "Rotate Heal", "Spins out heals to friends every {0} seconds.", "9", "", "4", "9"));
			Rows.Add(new MFSkillRotateHealRow("LV_5", "Rotate Heal", "Spins out heals to friends every {0} seconds.", "8", "", "5", "8"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillRotateHealRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

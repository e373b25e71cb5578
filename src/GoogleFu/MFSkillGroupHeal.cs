using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GROUP_HEAL skill (SkillGroupHeal), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGroupHeal : IGoogleFuDB
	{
		public List<MFSkillGroupHealRow> Rows = new List<MFSkillGroupHealRow>();
		public static MFSkillGroupHeal Instance { get { return instance; } }
		static readonly MFSkillGroupHeal instance = new MFSkillGroupHeal();

		private MFSkillGroupHeal()
		{
			// id, name, description, param1, param2, level, delay, maxhealcount
			Rows.Add(new MFSkillGroupHealRow("LV_1", "Group Heal", "Heals up to {0} friends with a level {1} heal.", "2", "1", "1", "10", "2"));
			Rows.Add(new MFSkillGroupHealRow("LV_2", "Group Heal", "Heals up to {0} friends with a level {1} heal.", "3", "2", "2", "10", "3"));
			Rows.Add(new MFSkillGroupHealRow("LV_3", "Group Heal", "Heals up to {0} friends with a level {1} heal.", "4", "3", "3", "10", "4"));
			Rows.Add(new MFSkillGroupHealRow("LV_4", "Group Heal", "Heals up to {0} friends with a level {1} heal.", "5", "4", "4", "10", "5"));
			Rows.Add(new MFSkillGroupHealRow("LV_5", "Group Heal", "Heals up to {0} friends with a level {1} heal.", "6", "5", "5", "10", "6"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillGroupHealRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

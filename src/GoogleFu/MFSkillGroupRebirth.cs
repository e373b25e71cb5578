using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GROUP_REBIRTH skill (SkillGroupRebirth), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGroupRebirth : IGoogleFuDB
	{
		public List<MFSkillGroupRebirthRow> Rows = new List<MFSkillGroupRebirthRow>();
		public static MFSkillGroupRebirth Instance { get { return instance; } }
		static readonly MFSkillGroupRebirth instance = new MFSkillGroupRebirth();

		private MFSkillGroupRebirth()
		{
			// id, name, description, param1, param2, level, delay, count
			Rows.Add(new MFSkillGroupRebirthRow("LV_1", "Group Rebirth", "Brings back up to {0} fallen friends.", "1", "", "1", "20", "1"));
			Rows.Add(new MFSkillGroupRebirthRow("LV_2", "Group Rebirth", "Brings back up to {0} fallen friends.", "2", "", "2", "20", "2"));
			Rows.Add(new MFSkillGroupRebirthRow("LV_3", "Group Rebirth", "Brings back up to {0} fallen friends.", "3", "", "3", "20", "3"));
			Rows.Add(new MFSkillGroupRebirthRow("LV_4", "Group Rebirth", "Brings back up to {0} fallen friends.", "4", "", "4", "20", "4"));
			Rows.Add(new MFSkillGroupRebirthRow("LV_5", "Group Rebirth", "Brings back up to {0} fallen friends.", "5", "", "5", "20", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillGroupRebirthRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

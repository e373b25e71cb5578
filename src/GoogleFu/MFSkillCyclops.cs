using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CYCLOPS skill (SkillCyclops), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCyclops : IGoogleFuDB
	{
		public List<MFSkillCyclopsRow> Rows = new List<MFSkillCyclopsRow>();
		public static MFSkillCyclops Instance { get { return instance; } }
		static readonly MFSkillCyclops instance = new MFSkillCyclops();

		private MFSkillCyclops()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillCyclopsRow("LV_1", "Cyclops Beam", "Fires a beam that deals {0} of DPS as damage.", "300%", "", "1", "15", "3"));
			Rows.Add(new MFSkillCyclopsRow("LV_2", "Cyclops Beam", "Fires a beam that deals {0} of DPS as damage.", "400%", "", "2", "15", "4"));
			Rows.Add(new MFSkillCyclopsRow("LV_3", "Cyclops Beam", "Fires a beam that deals {0} of DPS as damage.", "500%", "", "3", "15", "5"));
			Rows.Add(new MFSkillCyclopsRow("LV_4", "Cyclops Beam", "Fires a beam that deals {0} of DPS as damage.", "600%", "", "4", "15", "6"));
			Rows.Add(new MFSkillCyclopsRow("LV_5", "Cyclops Beam", "Fires a beam that deals {0} of DPS as damage.", "700%", "", "5", "15", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillCyclopsRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

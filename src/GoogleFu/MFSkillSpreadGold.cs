using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The SPREAD_GOLD skill (SkillSpreadGold), one row a level: ids LV_1..LV_4, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillSpreadGold : IGoogleFuDB
	{
		public List<MFSkillSpreadGoldRow> Rows = new List<MFSkillSpreadGoldRow>();
		public static MFSkillSpreadGold Instance { get { return instance; } }
		static readonly MFSkillSpreadGold instance = new MFSkillSpreadGold();

		private MFSkillSpreadGold()
		{
			// id, name, description, param1, param2, level, delay, spreadcount
			Rows.Add(new MFSkillSpreadGoldRow("LV_1", "Spread Gold", "Scatters {0} coins.", "3", "", "1", "20", "3"));
			Rows.Add(new MFSkillSpreadGoldRow("LV_2", "Spread Gold", "Scatters {0} coins.", "5", "", "2", "20", "5"));
			Rows.Add(new MFSkillSpreadGoldRow("LV_3", "Spread Gold", "Scatters {0} coins.", "7", "", "3", "20", "7"));
			Rows.Add(new MFSkillSpreadGoldRow("LV_4", "Spread Gold", "Scatters {0} coins.", "9", "", "4", "20", "9"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillSpreadGoldRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

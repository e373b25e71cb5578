using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The PUMPACTION_FIRE skill (SkillPumpAction), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillPumpAction : IGoogleFuDB
	{
		public List<MFSkillPumpActionRow> Rows = new List<MFSkillPumpActionRow>();
		public static MFSkillPumpAction Instance { get { return instance; } }
		static readonly MFSkillPumpAction instance = new MFSkillPumpAction();

		private MFSkillPumpAction()
		{
			// id, name, description, param1, param2, level, delay, delayatonce, firecount
			Rows.Add(new MFSkillPumpActionRow("LV_1", "Pump Action", "Fires {0} shots in a row.", "3", "", "1", "12", "0.2", "3"));
			Rows.Add(new MFSkillPumpActionRow("LV_2", "Pump Action", "Fires {0} shots in a row.", "4", "", "2", "12", "0.2", "4"));
			Rows.Add(new MFSkillPumpActionRow("LV_3", "Pump Action", "Fires {0} shots in a row.", "5", "", "3", "12", "0.2", "5"));
			Rows.Add(new MFSkillPumpActionRow("LV_4", "Pump Action", "Fires {0} shots in a row.", "6", "", "4", "12", "0.2", "6"));
			Rows.Add(new MFSkillPumpActionRow("LV_5", "Pump Action", "Fires {0} shots in a row.", "7", "", "5", "12", "0.2", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillPumpActionRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

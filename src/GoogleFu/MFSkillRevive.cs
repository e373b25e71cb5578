using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The REVIVE skill (SkillRevive), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillRevive : IGoogleFuDB
	{
		public List<MFSkillReviveRow> Rows = new List<MFSkillReviveRow>();
		public static MFSkillRevive Instance { get { return instance; } }
		static readonly MFSkillRevive instance = new MFSkillRevive();

		private MFSkillRevive()
		{
			// id, name, description, param1, param2, level, delay, duration, restorepercent
			Rows.Add(new MFSkillReviveRow("LV_1", "Revive", "Falling within {0} seconds brings it back with {1}% HP.", "10", "50", "1", "20", "10", "50"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillReviveRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

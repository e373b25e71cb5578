using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GROUP_REVIVE skill (SkillGroupRevive), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGroupRevive : IGoogleFuDB
	{
		public List<MFSkillGroupReviveRow> Rows = new List<MFSkillGroupReviveRow>();
		public static MFSkillGroupRevive Instance { get { return instance; } }
		static readonly MFSkillGroupRevive instance = new MFSkillGroupRevive();

		private MFSkillGroupRevive()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillGroupReviveRow("LV_1", "Group Revive", "Gives a friend a second life.", "", "", "1", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillGroupReviveRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The BACK_UP skill (SkillBackUp), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillBackUp : IGoogleFuDB
	{
		public List<MFSkillBackUpRow> Rows = new List<MFSkillBackUpRow>();
		public static MFSkillBackUp Instance { get { return instance; } }
		static readonly MFSkillBackUp instance = new MFSkillBackUp();

		private MFSkillBackUp()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillBackUpRow("LV_1", "Back Up", "Calls {0} soldiers that fire once at the enemy.", "5", "", "1", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillBackUpRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The RANDOM_BUFF skill (SkillRandomBuff), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillRandomBuff : IGoogleFuDB
	{
		public List<MFSkillRandomBuffRow> Rows = new List<MFSkillRandomBuffRow>();
		public static MFSkillRandomBuff Instance { get { return instance; } }
		static readonly MFSkillRandomBuff instance = new MFSkillRandomBuff();

		private MFSkillRandomBuff()
		{
			// id, name, description, param1, param2, level, delay, bufflevel, maxbuffcount
			Rows.Add(new MFSkillRandomBuffRow("LV_1", "Random Buff", "Gives up to {0} friends a random level {1} buff.", "3", "1", "1", "15", "1", "3"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillRandomBuffRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

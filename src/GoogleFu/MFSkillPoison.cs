using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The POISON skill (SkillPoison), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillPoison : IGoogleFuDB
	{
		public List<MFSkillPoisonRow> Rows = new List<MFSkillPoisonRow>();
		public static MFSkillPoison Instance { get { return instance; } }
		static readonly MFSkillPoison instance = new MFSkillPoison();

		private MFSkillPoison()
		{
			// id, name, description, param1, param2, level, delay, duration, totaldamage, tickcount
			Rows.Add(new MFSkillPoisonRow("LV_1", "Poison", "Deals {0}% of max HP over {1} seconds.", "20", "5", "1", "10", "5", "20", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillPoisonRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The IGNORE_BARRIER skill (SkillIgnoreDamage), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillIgnoreBarrier : IGoogleFuDB
	{
		public List<MFSkillIgnoreBarrierRow> Rows = new List<MFSkillIgnoreBarrierRow>();
		public static MFSkillIgnoreBarrier Instance { get { return instance; } }
		static readonly MFSkillIgnoreBarrier instance = new MFSkillIgnoreBarrier();

		private MFSkillIgnoreBarrier()
		{
			// id, name, description, param1, param2, level, delay, duration
			Rows.Add(new MFSkillIgnoreBarrierRow("LV_1", "Guard Barrier", "Ignores all damage for {0} seconds.", "3", "", "1", "20", "3"));
			Rows.Add(new MFSkillIgnoreBarrierRow("LV_2", "Guard Barrier", "Ignores all damage for {0} seconds.", "3.5", "", "2", "20", "3.5"));
			Rows.Add(new MFSkillIgnoreBarrierRow("LV_3", "Guard Barrier", "Ignores all damage for {0} seconds.", "4", "", "3", "20", "4"));
			Rows.Add(new MFSkillIgnoreBarrierRow("LV_4", "Guard Barrier", "Ignores all damage for {0} seconds.", "4.5", "", "4", "20", "4.5"));
			Rows.Add(new MFSkillIgnoreBarrierRow("LV_5", "Guard Barrier", "Ignores all damage for {0} seconds.", "5", "", "5", "20", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillIgnoreBarrierRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

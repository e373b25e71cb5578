using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The REFLECTION_BARRIER_ALL skill (SkillReflectionBarrierAll), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillReflectionBarrierAll : IGoogleFuDB
	{
		public List<MFSkillReflectionBarrierAllRow> Rows = new List<MFSkillReflectionBarrierAllRow>();
		public static MFSkillReflectionBarrierAll Instance { get { return instance; } }
		static readonly MFSkillReflectionBarrierAll instance = new MFSkillReflectionBarrierAll();

		private MFSkillReflectionBarrierAll()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillReflectionBarrierAllRow("LV_1", "Reflection Barrier All", "Gives all friends a barrier that reflects shots for {0} seconds.", "3", "", "1", "20"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillReflectionBarrierAllRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

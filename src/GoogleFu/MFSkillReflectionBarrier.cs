/*
 * Builds a table of five level rows for the barrier skill and looks rows up by exact id string.
 * The private constructor runs when the static instance field is initialized, so Rows is already
 * filled the first time Instance returns it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The REFLECTION_BARRIER skill (SkillReflectionBarrier), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillReflectionBarrier : IGoogleFuDB
	{
		public List<MFSkillReflectionBarrierRow> Rows = new List<MFSkillReflectionBarrierRow>();
		public static MFSkillReflectionBarrier Instance { get { return instance; } }
		static readonly MFSkillReflectionBarrier instance = new MFSkillReflectionBarrier();

		private MFSkillReflectionBarrier()
		{
			// id, name, description, param1, param2, level, delay, duration
			Rows.Add(new MFSkillReflectionBarrierRow("LV_1", "Reflection Barrier", "Reflects enemy shots for {0} seconds.", "3", "", "1", "15", "3"));
			// The duration column repeats param1: "3.5" stays text in _param1 but becomes the
			// float 3.5 in _duration.
			Rows.Add(new MFSkillReflectionBarrierRow("LV_2", "Reflection Barrier", "Reflects enemy shots for {0} seconds.", "3.5", "", "2", "15", "3.5"));
			Rows.Add(new MFSkillReflectionBarrierRow("LV_3", "Reflection Barrier", "Reflects enemy shots for {0} seconds.", "4", "", "3", "15", "4"));
			Rows.Add(new MFSkillReflectionBarrierRow("LV_4", "Reflection Barrier", "Reflects enemy shots for {0} seconds.", "4.5", "", "4", "15", "4.5"));
			Rows.Add(new MFSkillReflectionBarrierRow("LV_5", "Reflection Barrier", "Reflects enemy shots for {0} seconds.", "5", "", "5", "15", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// List.Find returns the first row whose trimmed _id equals the argument exactly, or null;
		/// "lv_2" or "LV_6" gives null.
		/// </summary>
		public MFSkillReflectionBarrierRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Holds the five level rows of the gravity-control skill table in one shared instance, built once
 * when the type is first used; callers fetch a row by its exact id string through GetRow, or
 * through GetGenRow when working against the IGoogleFuDB interface.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GRAVITY_CONTROL skill (SkillGravityControl), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGravityControl : IGoogleFuDB
	{
		public List<MFSkillGravityControlRow> Rows = new List<MFSkillGravityControlRow>();
		public static MFSkillGravityControl Instance { get { return instance; } }
		static readonly MFSkillGravityControl instance = new MFSkillGravityControl();

		private MFSkillGravityControl()
		{
			// id, name, description, param1, param2, level, delay, duration
			Rows.Add(new MFSkillGravityControlRow("LV_1", "Gravity Control", "Holds enemy shots still for {0} seconds.", "3", "", "1", "20", "3"));
			// Each row repeats the duration as text in param1 for the description's {0}, e.g.
			// "3.5" here becomes 3.5f in _duration.
			Rows.Add(new MFSkillGravityControlRow("LV_2", "Gravity Control", "Holds enemy shots still for {0} seconds.", "3.5", "", "2", "20", "3.5"));
			Rows.Add(new MFSkillGravityControlRow("LV_3", "Gravity Control", "Holds enemy shots still for {0} seconds.", "4", "", "3", "20", "4"));
			Rows.Add(new MFSkillGravityControlRow("LV_4", "Gravity Control", "Holds enemy shots still for {0} seconds.", "4.5", "", "4", "20", "4.5"));
			Rows.Add(new MFSkillGravityControlRow("LV_5", "Gravity Control", "Holds enemy shots still for {0} seconds.", "5", "", "5", "20", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Exact, case-sensitive match against the trimmed id; returns the first matching row, or
		/// null when no row has that id.
		/// </summary>
		public MFSkillGravityControlRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

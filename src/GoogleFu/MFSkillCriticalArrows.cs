/*
 * Holds one shared table of five skill-level rows, which the private constructor fills before the
 * static instance is first read. Callers reach it through Instance and look a row up by id with
 * GetRow, or with GetGenRow when only the IGoogleFuRow interface is needed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CRITICAL_ARROW skill (SkillCritialArrow), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCriticalArrows : IGoogleFuDB
	{
		public List<MFSkillCriticalArrowsRow> Rows = new List<MFSkillCriticalArrowsRow>();
		public static MFSkillCriticalArrows Instance { get { return instance; } }
		static readonly MFSkillCriticalArrows instance = new MFSkillCriticalArrows();

		private MFSkillCriticalArrows()
		{
			// id, name, description, param1, param2, level, delay, projectileid
			Rows.Add(new MFSkillCriticalArrowsRow("LV_1", "Critical Arrows", "Fires a volley of critical arrows every {0} seconds.", "12", "", "1", "12", "SKILL_CRITICAL_ARROW"));
			// In each row param1 holds the same number as the delay cell, for example "11" for
			// LV_2.
			Rows.Add(new MFSkillCriticalArrowsRow("LV_2", "Critical Arrows", "Fires a volley of critical arrows every {0} seconds.", "11", "", "2", "11", "SKILL_CRITICAL_ARROW"));
			Rows.Add(new MFSkillCriticalArrowsRow("LV_3", "Critical Arrows", "Fires a volley of critical arrows every {0} seconds.", "10", "", "3", "10", "SKILL_CRITICAL_ARROW"));
			Rows.Add(new MFSkillCriticalArrowsRow("LV_4", "Critical Arrows", "Fires a volley of critical arrows every {0} seconds.", "9", "", "4", "9", "SKILL_CRITICAL_ARROW"));
			Rows.Add(new MFSkillCriticalArrowsRow("LV_5", "Critical Arrows", "Fires a volley of critical arrows every {0} seconds.", "8", "", "5", "8", "SKILL_CRITICAL_ARROW"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Find compares ids exactly and case-sensitively against the trimmed stored ids and
		/// returns the first match or null, so "lv_1" or " LV_1" finds nothing.
		/// </summary>
		public MFSkillCriticalArrowsRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

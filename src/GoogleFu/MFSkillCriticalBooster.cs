/*
 * Keeps a single table of five booster rows, which the private constructor fills before the static
 * instance is first read. Instance exposes the table, and GetRow or GetGenRow find a row by its
 * id.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CRITICAL_BOOSTER skill (SkillCriticalBooster), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCriticalBooster : IGoogleFuDB
	{
		public List<MFSkillCriticalBoosterRow> Rows = new List<MFSkillCriticalBoosterRow>();
		public static MFSkillCriticalBooster Instance { get { return instance; } }
		static readonly MFSkillCriticalBooster instance = new MFSkillCriticalBooster();

		private MFSkillCriticalBooster()
		{
			// id, name, description, param1, param2, level, delay, addprobability, duration
			Rows.Add(new MFSkillCriticalBoosterRow("LV_1", "Critical +{0}%", "Raises critical chance by {0}% for {1} seconds.", "10", "10", "1", "15", "10", "10"));
			// In each row param1 equals the addprobability cell and param2 equals the duration
			// cell; LV_2, for example, holds "15" and "10" in both places.
			Rows.Add(new MFSkillCriticalBoosterRow("LV_2", "Critical +{0}%", "Raises critical chance by {0}% for {1} seconds.", "15", "10", "2", "15", "15", "10"));
			Rows.Add(new MFSkillCriticalBoosterRow("LV_3", "Critical +{0}%", "Raises critical chance by {0}% for {1} seconds.", "20", "10", "3", "15", "20", "10"));
			Rows.Add(new MFSkillCriticalBoosterRow("LV_4", "Critical +{0}%", "Raises critical chance by {0}% for {1} seconds.", "25", "10", "4", "15", "25", "10"));
			Rows.Add(new MFSkillCriticalBoosterRow("LV_5", "Critical +{0}%", "Raises critical chance by {0}% for {1} seconds.", "30", "10", "5", "15", "30", "10"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Rows is a public mutable list, so rows added later are searched too; Find returns the
		/// first exact id match or null.
		/// </summary>
		public MFSkillCriticalBoosterRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Keeps one shared table of five feather-buff levels, which the private constructor fills before
 * the static instance is first read. Callers reach it through Instance and find a row by exact id
 * with GetRow, or with GetGenRow for the IGoogleFuRow interface.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The FEATHER_BUFF skill (SkillFeatherBuff), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillFeatherBuff : IGoogleFuDB
	{
		public List<MFSkillFeatherBuffRow> Rows = new List<MFSkillFeatherBuffRow>();
		public static MFSkillFeatherBuff Instance { get { return instance; } }
		static readonly MFSkillFeatherBuff instance = new MFSkillFeatherBuff();

		private MFSkillFeatherBuff()
		{
			// id, name, description, param1, param2, level, delay, maxbuffcount
			Rows.Add(new MFSkillFeatherBuffRow("LV_1", "Feather Buff", "Gives up to {0} friends a random level {1} booster.", "2", "1", "1", "15", "2"));
			// param1 equals maxbuffcount and param2 equals level in every row, so LV_2 gives "3"
			// and "2"; delay stays 15.
			Rows.Add(new MFSkillFeatherBuffRow("LV_2", "Feather Buff", "Gives up to {0} friends a random level {1} booster.", "3", "2", "2", "15", "3"));
			Rows.Add(new MFSkillFeatherBuffRow("LV_3", "Feather Buff", "Gives up to {0} friends a random level {1} booster.", "4", "3", "3", "15", "4"));
			Rows.Add(new MFSkillFeatherBuffRow("LV_4", "Feather Buff", "Gives up to {0} friends a random level {1} booster.", "5", "4", "4", "15", "5"));
			Rows.Add(new MFSkillFeatherBuffRow("LV_5", "Feather Buff", "Gives up to {0} friends a random level {1} booster.", "6", "5", "5", "15", "6"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// A miss, such as "LV_6" past the five rows, returns null.
		/// </summary>
		public MFSkillFeatherBuffRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

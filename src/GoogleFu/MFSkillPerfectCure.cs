/*
 * Builds the five PERFECT_CURE levels once, in the private constructor of a static singleton, and
 * serves them by exact id through GetRow. GetRow returns null for an id such as LV_6 that no row
 * has. All levels share a 20 second delay.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The PERFECT_CURE skill (SkillPerfectCure), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillPerfectCure : IGoogleFuDB
	{
		public List<MFSkillPerfectCureRow> Rows = new List<MFSkillPerfectCureRow>();
		public static MFSkillPerfectCure Instance { get { return instance; } }
		static readonly MFSkillPerfectCure instance = new MFSkillPerfectCure();

		/// <summary>
		/// Rows is already a live list here, because field initializers run before the constructor
		/// body.
		/// </summary>
		private MFSkillPerfectCure()
		{
			// id, name, description, param1, param2, level, delay, assistskilllevel
			Rows.Add(new MFSkillPerfectCureRow("LV_1", "Perfect Cure", "Gives level {0} speed and critical boosters and a moment of invincibility.", "1", "", "1", "20", "1"));
			// param1 and assistskilllevel both equal the row's level; they are a text copy and an
			// int copy of the same value.
			Rows.Add(new MFSkillPerfectCureRow("LV_2", "Perfect Cure", "Gives level {0} speed and critical boosters and a moment of invincibility.", "2", "", "2", "20", "2"));
			Rows.Add(new MFSkillPerfectCureRow("LV_3", "Perfect Cure", "Gives level {0} speed and critical boosters and a moment of invincibility.", "3", "", "3", "20", "3"));
			Rows.Add(new MFSkillPerfectCureRow("LV_4", "Perfect Cure", "Gives level {0} speed and critical boosters and a moment of invincibility.", "4", "", "4", "20", "4"));
			Rows.Add(new MFSkillPerfectCureRow("LV_5", "Perfect Cure", "Gives level {0} speed and critical boosters and a moment of invincibility.", "5", "", "5", "20", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillPerfectCureRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

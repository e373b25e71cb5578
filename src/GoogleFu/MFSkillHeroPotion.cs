/*
 * Keeps the hero-potion skill's five level rows in one static instance created on first use of the
 * type; rows carry only the shared columns, with the potion level as text in param1 matching
 * _level.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The HERO_POTION skill (SkillHeroPotion), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillHeroPotion : IGoogleFuDB
	{
		public List<MFSkillHeroPotionRow> Rows = new List<MFSkillHeroPotionRow>();
		public static MFSkillHeroPotion Instance { get { return instance; } }
		static readonly MFSkillHeroPotion instance = new MFSkillHeroPotion();

		/// <summary>
		/// Rows are added in level order, so Rows[n] holds level n + 1, e.g. Rows[2] is LV_3; every
		/// level uses a delay of 15.
		/// </summary>
		private MFSkillHeroPotion()
		{
			// id, name, description, param1, param2, level, delay
			Rows.Add(new MFSkillHeroPotionRow("LV_1", "Hero Potion", "Throws a level {0} regeneration potion to a friend.", "1", "", "1", "15"));
			Rows.Add(new MFSkillHeroPotionRow("LV_2", "Hero Potion", "Throws a level {0} regeneration potion to a friend.", "2", "", "2", "15"));
			Rows.Add(new MFSkillHeroPotionRow("LV_3", "Hero Potion", "Throws a level {0} regeneration potion to a friend.", "3", "", "3", "15"));
			Rows.Add(new MFSkillHeroPotionRow("LV_4", "Hero Potion", "Throws a level {0} regeneration potion to a friend.", "4", "", "4", "15"));
			Rows.Add(new MFSkillHeroPotionRow("LV_5", "Hero Potion", "Throws a level {0} regeneration potion to a friend.", "5", "", "5", "15"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Returns null when no id matches exactly.
		/// </summary>
		public MFSkillHeroPotionRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

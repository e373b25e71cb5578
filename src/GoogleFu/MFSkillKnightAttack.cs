/*
 * Holds the five KNIGHT_ATTACK levels in one instance: the private constructor fills Rows once,
 * and GetRow scans them for an exact id match. Each level adds 1 to the damage multiplier, while
 * the delay stays at 12 on every level.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The KNIGHT_ATTACK skill (SkillKnightAttack), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillKnightAttack : IGoogleFuDB
	{
		public List<MFSkillKnightAttackRow> Rows = new List<MFSkillKnightAttackRow>();
		public static MFSkillKnightAttack Instance { get { return instance; } }
		/// <summary>
		/// Built once, before Instance first returns it; every caller shares this one table.
		/// </summary>
		static readonly MFSkillKnightAttack instance = new MFSkillKnightAttack();

		private MFSkillKnightAttack()
		{
			// id, name, description, param1, param2, level, delay, damage
			Rows.Add(new MFSkillKnightAttackRow("LV_1", "Knight Attack", "Throws swords that deal {0} of DPS as damage.", "300%", "", "1", "12", "3"));
			// param1 is the multiplier shown as a percent, so a damage of 4 here reads as 400%.
			Rows.Add(new MFSkillKnightAttackRow("LV_2", "Knight Attack", "Throws swords that deal {0} of DPS as damage.", "400%", "", "2", "12", "4"));
			Rows.Add(new MFSkillKnightAttackRow("LV_3", "Knight Attack", "Throws swords that deal {0} of DPS as damage.", "500%", "", "3", "12", "5"));
			Rows.Add(new MFSkillKnightAttackRow("LV_4", "Knight Attack", "Throws swords that deal {0} of DPS as damage.", "600%", "", "4", "12", "6"));
			Rows.Add(new MFSkillKnightAttackRow("LV_5", "Knight Attack", "Throws swords that deal {0} of DPS as damage.", "700%", "", "5", "12", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillKnightAttackRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

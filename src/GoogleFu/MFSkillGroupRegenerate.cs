using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The GROUP_REGENERATE skill (SkillGroupRegenerate), one row a level: ids LV_1, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillGroupRegenerate : IGoogleFuDB
	{
		public List<MFSkillGroupRegenerateRow> Rows = new List<MFSkillGroupRegenerateRow>();
		public static MFSkillGroupRegenerate Instance { get { return instance; } }
		static readonly MFSkillGroupRegenerate instance = new MFSkillGroupRegenerate();

		private MFSkillGroupRegenerate()
		{
			// id, name, description, param1, param2, level, delay, maxunitcount
			Rows.Add(new MFSkillGroupRegenerateRow("LV_1", "Group Regenerate", "Gives up to {0} friends regeneration.", "3", "", "1", "15", "3"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillGroupRegenerateRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

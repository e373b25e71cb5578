using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The HIDE skill (SkillHide), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillHide : IGoogleFuDB
	{
		public List<MFSkillHideRow> Rows = new List<MFSkillHideRow>();
		public static MFSkillHide Instance { get { return instance; } }
		static readonly MFSkillHide instance = new MFSkillHide();

		private MFSkillHide()
		{
			// id, name, description, param1, param2, level, delay, addcriticalpercent, duration
			Rows.Add(new MFSkillHideRow("LV_1", "Hide", "Hides for {0} seconds with {1}% more critical chance.", "3", "20", "1", "15", "20", "3"));
			Rows.Add(new MFSkillHideRow("LV_2", "Hide", "Hides for {0} seconds with {1}% more critical chance.", "4", "30", "2", "15", "30", "4"));
			Rows.Add(new MFSkillHideRow("LV_3", "Hide", "Hides for {0} seconds with {1}% more critical chance.", "5", "40", "3", "15", "40", "5"));
			Rows.Add(new MFSkillHideRow("LV_4", "Hide", "Hides for {0} seconds with {1}% more critical chance.", "6", "50", "4", "15", "50", "6"));
			Rows.Add(new MFSkillHideRow("LV_5", "Hide", "Hides for {0} seconds with {1}% more critical chance.", "7", "60", "5", "15", "60", "7"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillHideRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

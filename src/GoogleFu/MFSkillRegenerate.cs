using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The REGENERATE skill (SkillRegenerate), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillRegenerate : IGoogleFuDB
	{
		public List<MFSkillRegenerateRow> Rows = new List<MFSkillRegenerateRow>();
		public static MFSkillRegenerate Instance { get { return instance; } }
		static readonly MFSkillRegenerate instance = new MFSkillRegenerate();

		private MFSkillRegenerate()
		{
			// id, name, description, param1, param2, level, delay, duration, totalheal, tickcount
			Rows.Add(new MFSkillRegenerateRow("LV_1", "Regenerate", "Restores {0}% of max HP over {1} seconds.", "20", "5", "1", "15", "5", "20", "5"));
			Rows.Add(new MFSkillRegenerateRow("LV_2", "Regenerate", "Restores {0}% of max HP over {1} seconds.", "25", "5", "2", "15", "5", "25", "5"));
			Rows.Add(new MFSkillRegenerateRow("LV_3", "Regenerate", "Restores {0}% of max HP over {1} seconds.", "30", "5", "3", "15", "5", "30", "5"));
			Rows.Add(new MFSkillRegenerateRow("LV_4", "Regenerate", "Restores {0}% of max HP over {1} seconds.", "35", "5", "4", "15", "5", "35", "5"));
			Rows.Add(new MFSkillRegenerateRow("LV_5", "Regenerate", "Restores {0}% of max HP over {1} seconds.", "40", "5", "5", "15", "5", "40", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillRegenerateRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

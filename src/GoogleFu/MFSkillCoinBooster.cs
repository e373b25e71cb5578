using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The COIN_BOOSTER skill (SkillCoinBooster), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCoinBooster : IGoogleFuDB
	{
		public List<MFSkillCoinBoosterRow> Rows = new List<MFSkillCoinBoosterRow>();
		public static MFSkillCoinBooster Instance { get { return instance; } }
		static readonly MFSkillCoinBooster instance = new MFSkillCoinBooster();

		private MFSkillCoinBooster()
		{
			// id, name, description, param1, param2, level, delay, duration
			Rows.Add(new MFSkillCoinBoosterRow("LV_1", "Lucky Coins", "Tap the boss for extra coins for {0} seconds.", "10", "", "1", "20", "10"));
			Rows.Add(new MFSkillCoinBoosterRow("LV_2", "Lucky Coins", "Tap the boss for extra coins for {0} seconds.", "15", "", "2", "20", "15"));
			Rows.Add(new MFSkillCoinBoosterRow("LV_3", "Lucky Coins", "Tap the boss for extra coins for {0} seconds.", "20", "", "3", "20", "20"));
			Rows.Add(new MFSkillCoinBoosterRow("LV_4", "Lucky Coins", "Tap the boss for extra coins for {0} seconds.", "25", "", "4", "20", "25"));
			Rows.Add(new MFSkillCoinBoosterRow("LV_5", "Lucky Coins", "Tap the boss for extra coins for {0} seconds.", "30", "", "5", "20", "30"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillCoinBoosterRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

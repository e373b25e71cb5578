using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The DPS and HP upgrade levels 1..30 (both upgrades share the table): the coin price of
	/// buying that level and the bonus ratio a player at that level has (level 0, no row, is no
	/// bonus). Levels run 1..N with no gap, since the upgrade screen shows MAX once the level
	/// reaches Rows.Count and otherwise prices the row of level + 1.
	/// </summary>
	public sealed class DpsUpgrade : IGoogleFuDB
	{
		public List<DpsUpgradeRow> Rows = new List<DpsUpgradeRow>();
		public static DpsUpgrade Instance { get { return instance; } }
		static readonly DpsUpgrade instance = new DpsUpgrade();

		private DpsUpgrade()
		{
			// Columns: id, upgradelevel, pricecoin, commondps, commonhp. Prices grow 1.3 times a
			// level from 20 coins; each level adds 10% DPS (commondps) and 10% HP (commonhp).
			Rows.Add(new DpsUpgradeRow("LV_1","1","20","0.1","0.1"));
			Rows.Add(new DpsUpgradeRow("LV_2","2","26","0.2","0.2"));
			Rows.Add(new DpsUpgradeRow("LV_3","3","34","0.3","0.3"));
			Rows.Add(new DpsUpgradeRow("LV_4","4","44","0.4","0.4"));
			Rows.Add(new DpsUpgradeRow("LV_5","5","57","0.5","0.5"));
			Rows.Add(new DpsUpgradeRow("LV_6","6","74","0.6","0.6"));
			Rows.Add(new DpsUpgradeRow("LV_7","7","97","0.7","0.7"));
			Rows.Add(new DpsUpgradeRow("LV_8","8","125","0.8","0.8"));
			Rows.Add(new DpsUpgradeRow("LV_9","9","163","0.9","0.9"));
			Rows.Add(new DpsUpgradeRow("LV_10","10","212","1","1"));
			Rows.Add(new DpsUpgradeRow("LV_11","11","276","1.1","1.1"));
			Rows.Add(new DpsUpgradeRow("LV_12","12","358","1.2","1.2"));
			Rows.Add(new DpsUpgradeRow("LV_13","13","466","1.3","1.3"));
			Rows.Add(new DpsUpgradeRow("LV_14","14","606","1.4","1.4"));
			Rows.Add(new DpsUpgradeRow("LV_15","15","787","1.5","1.5"));
			Rows.Add(new DpsUpgradeRow("LV_16","16","1024","1.6","1.6"));
			Rows.Add(new DpsUpgradeRow("LV_17","17","1331","1.7","1.7"));
			Rows.Add(new DpsUpgradeRow("LV_18","18","1730","1.8","1.8"));
			Rows.Add(new DpsUpgradeRow("LV_19","19","2249","1.9","1.9"));
			Rows.Add(new DpsUpgradeRow("LV_20","20","2924","2","2"));
			Rows.Add(new DpsUpgradeRow("LV_21","21","3801","2.1","2.1"));
			Rows.Add(new DpsUpgradeRow("LV_22","22","4941","2.2","2.2"));
			Rows.Add(new DpsUpgradeRow("LV_23","23","6424","2.3","2.3"));
			Rows.Add(new DpsUpgradeRow("LV_24","24","8351","2.4","2.4"));
			Rows.Add(new DpsUpgradeRow("LV_25","25","10856","2.5","2.5"));
			Rows.Add(new DpsUpgradeRow("LV_26","26","14113","2.6","2.6"));
			Rows.Add(new DpsUpgradeRow("LV_27","27","18347","2.7","2.7"));
			Rows.Add(new DpsUpgradeRow("LV_28","28","23851","2.8","2.8"));
			Rows.Add(new DpsUpgradeRow("LV_29","29","31006","2.9","2.9"));
			Rows.Add(new DpsUpgradeRow("LV_30","30","40308","3","3"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public DpsUpgradeRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The one row of game-wide constants (UNIQ_ID): base DPS by unit grade and the loading tips.
	/// </summary>
	public sealed class GlobalDefine : IGoogleFuDB
	{
		public List<GlobalDefineRow> Rows = new List<GlobalDefineRow>();
		public static GlobalDefine Instance { get { return instance; } }
		static readonly GlobalDefine instance = new GlobalDefine();

		private GlobalDefine()
		{
			// Columns: id, ssdps, sdps, adps, bdps, cdps, ddps, sssdps, tip. A unit's DPS is its
			// grade's value plus its level's _adddpspercent of it: a level-1 unit (-50%) of grade D
			// does 5 DPS.
			Rows.Add(new GlobalDefineRow("UNIQ_ID", "1000", "400", "150", "60", "25", "10", "2500",
				"Gather the units a recipe asks for and mix them into a stronger one.\n" +
				"Pick up dropped coins by tapping them or by dragging a unit over them.\n" +
				"Upgrade DPS and HP to open the mixes of higher grades.\n" +
				"Player skills open as you clear stages. Use them when a boss appears.\n" +
				"From stage 20 enemies drop gems that make your units stronger.\n" +
				"From stage 30 you can use Karma to start over with a coin bonus."));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public GlobalDefineRow GetRow(rowIds rowID) { return GetRow(rowID.ToString()); }
		public GlobalDefineRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }

		public enum rowIds { UNIQ_ID }
	}
}

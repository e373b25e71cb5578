using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The one-time update gift, one row a game version; the version screen reads the row of
	/// version 37.
	/// </summary>
	public sealed class VersionReward : IGoogleFuDB
	{
		public List<VersionRewardRow> Rows = new List<VersionRewardRow>();
		public static VersionReward Instance { get { return instance; } }
		static readonly VersionReward instance = new VersionReward();

		private VersionReward()
		{
			// Columns: id, currentversion, message, rewardpricetype, rewardpriceamount (2 = JEWEL).
			Rows.Add(new VersionRewardRow("VERSION_37", "37", "Thank you for playing! Here is a gift for the new version.", "2", "10"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public VersionRewardRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

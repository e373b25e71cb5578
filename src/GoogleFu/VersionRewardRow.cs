using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The one-time gift for players of an older version: the version it belongs to, the message
	/// shown as it is (not a translation key) and the reward.
	/// </summary>
	[System.Serializable]
	public class VersionRewardRow : IGoogleFuRow
	{
		public string _id;
		public int _currentversion;
		public string _message;
		public int _rewardpricetype;
		public int _rewardpriceamount;

		/// <summary>
		/// Every argument must be non-null. A number that fails to parse is logged and left at 0.
		/// </summary>
		public VersionRewardRow(string __id, string __currentversion, string __message, string __rewardpricetype, string __rewardpriceamount)
		{
			_id = __id.Trim();
			if (!int.TryParse(__currentversion, out _currentversion))
				Debug.LogError("Failed To Convert currentversion string: " + __currentversion + " to int");
			_message = __message.Trim();
			if (!int.TryParse(__rewardpricetype, out _rewardpricetype))
				Debug.LogError("Failed To Convert rewardpricetype string: " + __rewardpricetype + " to int");
			if (!int.TryParse(__rewardpriceamount, out _rewardpriceamount))
				Debug.LogError("Failed To Convert rewardpriceamount string: " + __rewardpriceamount + " to int");
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "currentversion": return _currentversion.ToString();
			case "message": return _message;
			case "rewardpricetype": return _rewardpricetype.ToString();
			case "rewardpriceamount": return _rewardpriceamount.ToString();
			}
			return string.Empty;
		}
	}
}

using UnityEngine;
using System;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The game-wide constants: the base DPS of a unit of each grade (before its level's
	/// _adddpspercent) and the loading-screen tips, one a line.
	/// </summary>
	[System.Serializable]
	public class GlobalDefineRow : IGoogleFuRow
	{
		public string _id;
		public float _ssdps;
		public float _sdps;
		public float _adps;
		public float _bdps;
		public float _cdps;
		public float _ddps;
		public float _sssdps;
		public List<string> _tip = new List<string>();

		/// <summary>
		/// Every argument must be non-null. The tip cell holds one tip a line; empty lines are
		/// dropped. A number that fails to parse is logged and left at 0.
		/// </summary>
		public GlobalDefineRow(string __id, string __ssdps, string __sdps, string __adps, string __bdps, string __cdps, string __ddps, string __sssdps, string __tip)
		{
			_id = __id.Trim();
			if (!float.TryParse(__ssdps, out _ssdps))
				Debug.LogError("Failed To Convert ssdps string: " + __ssdps + " to float");
			if (!float.TryParse(__sdps, out _sdps))
				Debug.LogError("Failed To Convert sdps string: " + __sdps + " to float");
			if (!float.TryParse(__adps, out _adps))
				Debug.LogError("Failed To Convert adps string: " + __adps + " to float");
			if (!float.TryParse(__bdps, out _bdps))
				Debug.LogError("Failed To Convert bdps string: " + __bdps + " to float");
			if (!float.TryParse(__cdps, out _cdps))
				Debug.LogError("Failed To Convert cdps string: " + __cdps + " to float");
			if (!float.TryParse(__ddps, out _ddps))
				Debug.LogError("Failed To Convert ddps string: " + __ddps + " to float");
			if (!float.TryParse(__sssdps, out _sssdps))
				Debug.LogError("Failed To Convert sssdps string: " + __sssdps + " to float");
			string[] tips = __tip.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < tips.Length; ++i)
				_tip.Add(tips[i].Trim());
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "ssdps": return _ssdps.ToString();
			case "sdps": return _sdps.ToString();
			case "adps": return _adps.ToString();
			case "bdps": return _bdps.ToString();
			case "cdps": return _cdps.ToString();
			case "ddps": return _ddps.ToString();
			case "sssdps": return _sssdps.ToString();
			case "tip": return string.Join("\n", _tip.ToArray());
			}
			return string.Empty;
		}
	}
}

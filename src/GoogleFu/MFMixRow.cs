using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One unit recipe. _id is the unit made; _materialunitlist holds the material unit ids (compared with
	/// UnitBase.OrgID, one entry per unit taken, so the same id twice needs two of it); _price is the coin cost;
	/// _mutantunit replaces the result when a roll in 0..100 falls below _mutantpercent.
	/// </summary>
	[System.Serializable]
	public class MFMixRow : IGoogleFuRow
	{
		public string _id;
		public List<string> _materialunitlist = new List<string>();
		// An int: UIContentUnitInfo passes it to PlayerManager.IsEnoughCoin(int) and BalanceStatistics
		// subtracts it from an int.
		public int _price;
		public string _mutantunit;
		public float _mutantpercent;

		/// <summary>
		/// Every argument is the raw cell text and must not be null. The material cell holds one id a line.
		/// </summary>
		public MFMixRow(string __id, string __materialunitlist, string __price, string __mutantunit, string __mutantpercent)
		{
			_id = __id.Trim();
			string[] elements = __materialunitlist.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < elements.Length; ++i)
			{
				_materialunitlist.Add(elements[i].Trim());
			}
			if (!int.TryParse(__price, out _price))
				Debug.LogError("Failed To Convert price string: " + __price + " to int");
			_mutantunit = __mutantunit.Trim();
			if (!float.TryParse(__mutantpercent, out _mutantpercent))
				Debug.LogError("Failed To Convert mutantpercent string: " + __mutantpercent + " to float");
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "materialunitlist": return string.Join("\n", _materialunitlist.ToArray());
			case "price": return _price.ToString();
			case "mutantunit": return _mutantunit;
			case "mutantpercent": return _mutantpercent.ToString();
			}
			return string.Empty;
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One gem recipe. _id is the gem made; _mtrls holds exactly two material gem ids, of which
	/// _countmtrl1 and _countmtrl2 are used; the mix costs _mixpriceamount of PRICE_TYPE _mixpricetype.
	/// </summary>
	[System.Serializable]
	public class MFMixJewelRow : IGoogleFuRow
	{
		public string _id;
		public List<string> _mtrls = new List<string>();
		public int _countmtrl1;
		public int _countmtrl2;
		public int _mixpricetype;
		public int _mixpriceamount;

		/// <summary>
		/// Every argument is the raw cell text and must not be null. The material cell holds one id a line.
		/// </summary>
		public MFMixJewelRow(string __id, string __mtrls, string __countmtrl1, string __countmtrl2, string __mixpricetype, string __mixpriceamount)
		{
			_id = __id.Trim();
			string[] elements = __mtrls.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < elements.Length; ++i)
			{
				_mtrls.Add(elements[i].Trim());
			}
			if (!int.TryParse(__countmtrl1, out _countmtrl1))
				Debug.LogError("Failed To Convert countmtrl1 string: " + __countmtrl1 + " to int");
			if (!int.TryParse(__countmtrl2, out _countmtrl2))
				Debug.LogError("Failed To Convert countmtrl2 string: " + __countmtrl2 + " to int");
			if (!int.TryParse(__mixpricetype, out _mixpricetype))
				Debug.LogError("Failed To Convert mixpricetype string: " + __mixpricetype + " to int");
			if (!int.TryParse(__mixpriceamount, out _mixpriceamount))
				Debug.LogError("Failed To Convert mixpriceamount string: " + __mixpriceamount + " to int");
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "mtrls": return string.Join("\n", _mtrls.ToArray());
			case "countmtrl1": return _countmtrl1.ToString();
			case "countmtrl2": return _countmtrl2.ToString();
			case "mixpricetype": return _mixpricetype.ToString();
			case "mixpriceamount": return _mixpriceamount.ToString();
			}
			return string.Empty;
		}
	}
}

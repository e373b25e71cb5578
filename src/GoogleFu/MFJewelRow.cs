/*
 * Turns one row of thirteen string cells into typed public fields and reads them back as strings.
 * The constructor trims text cells and parses numeric and boolean cells with TryParse; a cell that
 * fails to parse is logged and its field keeps its default value, with no exception. The race cell
 * becomes a list of ints. Values are read back by position 0 to 12 or by case-insensitive column
 * name, and any unmatched key yields an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace GoogleFu
{
	[Serializable]
	public class MFJewelRow : IGoogleFuRow
	{
		/// <summary>
		/// Every text argument is trimmed, so passing null for one of them throws rather than being
		/// logged.
		/// </summary>
		public MFJewelRow(System.String __id, System.String __name, System.String __jeweltype, System.String __prefab, System.String __spritename, System.String __isenableequip, System.String __grade, System.String __gemvalue, System.String __description, System.String __param1, System.String __race, System.String __sellpricetype, System.String __sellpriceamount)
		{
			this._id = __id.Trim();
			this._name = __name.Trim();
			int __value_jeweltype;
			// On failure the field stays 0. int.TryParse itself accepts surrounding whitespace, so
			// " 3 " still parses to 3.
			if(int.TryParse(__jeweltype, out __value_jeweltype))
			{
				this._jeweltype = __value_jeweltype;
			}
			else
			{
				Debug.LogError("Failed To Convert jeweltype string: " + __jeweltype + " to int");
			}
			this._prefab = __prefab.Trim();
			this._spritename = __spritename.Trim();
			bool __value_isenableequip;
			// bool.TryParse accepts "true" or "false" in any letter case; "1" or "yes" fails and
			// leaves the field false.
			if(bool.TryParse(__isenableequip, out __value_isenableequip))
			{
				this._isenableequip = __value_isenableequip;
			}
			else
			{
				Debug.LogError("Failed To Convert isenableequip string: " + __isenableequip + " to bool");
			}
			int __value_grade;
			if(int.TryParse(__grade, out __value_grade))
			{
				this._grade = __value_grade;
			}
			else
			{
				Debug.LogError("Failed To Convert grade string: " + __grade + " to int");
			}
			float __value_gemvalue;
			// Parsing uses the current culture, so a cell such as "1.5" can read differently
			// depending on the machine's locale.
			if(float.TryParse(__gemvalue, out __value_gemvalue))
			{
				this._gemvalue = __value_gemvalue;
			}
			else
			{
				Debug.LogError("Failed To Convert gemvalue string: " + __gemvalue + " to float");
			}
			this._description = __description.Trim();
			this._param1 = __param1.Trim();
			int __num_race;
			// The separator is a set of characters, so the cell splits on every comma and every
			// space, and RemoveEmptyEntries drops the blanks between them: "1, 2" gives ["1","2"],
			// and an empty cell gives an empty list.
			string[] racePieces = __race.Split(", ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for(int g = 0; g < racePieces.Length; g++)
			{
				if(int.TryParse(racePieces[g], out __num_race))
				{
					this._race.Add(__num_race);
				}
				else
				{
					// A bad piece still adds an entry, so "1,x" becomes [1,0] and the list keeps
					// one entry per piece.
					this._race.Add(0);
					Debug.LogError("Failed To Convert race string: " + racePieces[g] + " to int");
				}
			}
			int __value_sellpricetype;
			if(int.TryParse(__sellpricetype, out __value_sellpricetype))
			{
				this._sellpricetype = __value_sellpricetype;
			}
			else
			{
				Debug.LogError("Failed To Convert sellpricetype string: " + __sellpricetype + " to int");
			}
			int __value_sellpriceamount;
			if(int.TryParse(__sellpriceamount, out __value_sellpriceamount))
			{
				this._sellpriceamount = __value_sellpriceamount;
			}
			else
			{
				Debug.LogError("Failed To Convert sellpriceamount string: " + __sellpriceamount + " to int");
			}
		}
		/// <summary>
		/// Thirteen matches the indices 0 to 12 handled by GetStringDataByIndex.
		/// </summary>
		public int Length { get{ return 13; } }
		public System.String this[int i] { get{ return this.GetStringDataByIndex(i);} }
		
		public string GetStringDataByIndex (int index)
		{
			// An index outside 0 to 12 matches no case and returns this empty string instead of
			// throwing.
			string __result = string.Empty;
			switch(index)
			{
			case 0:
				__result = _id.ToString();
				break;
			case 1:
				__result = _name.ToString();
				break;
			case 2:
				__result = _jeweltype.ToString();
				break;
			case 3:
				__result = _prefab.ToString();
				break;
			case 4:
				__result = _spritename.ToString();
				break;
			case 5:
				__result = _isenableequip.ToString();
				break;
			case 6:
				__result = _grade.ToString();
				break;
			case 7:
				__result = _gemvalue.ToString();
				break;
			case 8:
				__result = _description.ToString();
				break;
			case 9:
				__result = _param1.ToString();
				break;
			case 10:
				// The list is rejoined with a bare comma, so an input of "1, 2" reads back as
				// "1,2".
				__result = string.Join(",", _race);
				break;
			case 11:
				__result = _sellpricetype.ToString();
				break;
			case 12:
				__result = _sellpriceamount.ToString();
				break;
			}
			return __result;
		}
		
		public string GetStringData (string colID)
		{
			string __result = string.Empty;
			// Lowering the key makes lookups case-insensitive, so "Grade" and "GRADE" both match;
			// a null key throws here.
			switch(colID.ToLower())
			{
			case "id":
				__result = _id.ToString();
				break;
			case "name":
				__result = _name.ToString();
				break;
			case "jeweltype":
				__result = _jeweltype.ToString();
				break;
			case "prefab":
				__result = _prefab.ToString();
				break;
			case "spritename":
				__result = _spritename.ToString();
				break;
			case "isenableequip":
				__result = _isenableequip.ToString();
				break;
			case "grade":
				__result = _grade.ToString();
				break;
			case "gemvalue":
				__result = _gemvalue.ToString();
				break;
			case "description":
				__result = _description.ToString();
				break;
			case "param1":
				__result = _param1.ToString();
				break;
			case "race":
				__result = string.Join(",", _race);
				break;
			case "sellpricetype":
				__result = _sellpricetype.ToString();
				break;
			case "sellpriceamount":
				__result = _sellpriceamount.ToString();
				break;
			}
			return __result;
		}
		
		public override string ToString()
		{
			string __string = string.Empty;
			// Each field is appended as "{name : value} ", so the result ends with a trailing
			// space.
			__string += "{id : " + _id.ToString() + "} ";
			__string += "{name : " + _name.ToString() + "} ";
			__string += "{jeweltype : " + _jeweltype.ToString() + "} ";
			__string += "{prefab : " + _prefab.ToString() + "} ";
			__string += "{spritename : " + _spritename.ToString() + "} ";
			__string += "{isenableequip : " + _isenableequip.ToString() + "} ";
			__string += "{grade : " + _grade.ToString() + "} ";
			__string += "{gemvalue : " + _gemvalue.ToString() + "} ";
			__string += "{description : " + _description.ToString() + "} ";
			__string += "{param1 : " + _param1.ToString() + "} ";
			__string += "{race : " + string.Join(",", _race) + "} ";
			__string += "{sellpricetype : " + _sellpricetype.ToString() + "} ";
			__string += "{sellpriceamount : " + _sellpriceamount.ToString() + "} ";
			return __string;
		}
		
		public string _id;
		public string _name;
		public int _jeweltype;
		public string _prefab;
		public string _spritename;
		public bool _isenableequip;
		public int _grade;
		public float _gemvalue;
		public string _description;
		public string _param1;
		/// <summary>
		/// The list is created at declaration so the constructor can add to it directly; it stays
		/// empty when the race cell has no pieces.
		/// </summary>
		public List<int> _race = new List<int>();
		public int _sellpricetype;
		public int _sellpriceamount;
		private static Dictionary<string, int> _columnLookup;
	}
}

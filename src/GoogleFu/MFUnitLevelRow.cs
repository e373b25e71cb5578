/*
 * Holds one row of unit-level data as typed public fields, built from nineteen raw cell strings
 * that the constructor trims, parses into int or float, or splits on newlines into string lists.
 * Values are read back as strings, either by column position through the indexer and
 * GetStringDataByIndex, or by column name through GetStringData. Both lookups use the same
 * nineteen-column order the constructor takes. ToString joins every column into one line. A number
 * that fails to parse is logged and left at zero instead of stopping construction.
 */
using UnityEngine;
using System.Collections.Generic;



namespace GoogleFu{
	/// <summary>
	/// Marks the class serializable so Unity's serializer can store and display its public fields.
	/// </summary>
	[System.Serializable]
	public class MFUnitLevelRow : IGoogleFuRow {
		/// <summary>
		/// These fields follow the column order used by the constructor parameters and by indices 0
		/// to 18 in GetStringDataByIndex. Adding or moving a column means changing the constructor,
		/// Length, both switches and ToString together.
		/// </summary>
		public string _id;
		public string _unitid;
		public int _level;
		public int _leveluppricetype;
		public int _leveluppriceamount;
		public float _hp;
		public float _adddpspercent;
		public float _evadepercent;
		public float _criticalpercent;
		public float _hprestoreperfecttime;
		/// <summary>
		/// Each list starts empty and the constructor only appends to it, so right after
		/// construction it holds just the split lines of its cell.
		/// </summary>
		public List<string> _projectileids = new List<string>();
		public List<string> _skills = new List<string>();
		public int _levelupexp;
		public int _sellpricetype;
		public int _sellpriceamount;
		public List<string> _skillsonhalfhp = new List<string>();
		public List<string> _skillsonlowhp = new List<string>();
		public string _collectiondescription;
		public List<string> _globalstat = new List<string>();
		static Dictionary<string, int> _columnIndex;

		/// <summary>
		/// Every argument must be non-null. Trim and Split throw on null, while a null numeric
		/// argument only fails TryParse and is logged.
		/// </summary>
		public MFUnitLevelRow(string __id, string __unitid, string __level, string __leveluppricetype, string __leveluppriceamount, string __hp, string __adddpspercent, string __evadepercent, string __criticalpercent, string __hprestoreperfecttime, string __projectileids, string __skills, string __levelupexp, string __sellpricetype, string __sellpriceamount, string __skillsonhalfhp, string __skillsonlowhp, string __collectiondescription, string __globalstat) {
			_id = __id.Trim();
			_unitid = __unitid.Trim();
			{
				int __converted;
				// On failure _level keeps its default of 0 and construction continues. For
				// example, "12a" logs an error and leaves _level at 0.
				if(int.TryParse( __level, out __converted)){				_level = __converted;}
				else{
					Debug.LogError("Failed To Convert level string: "+ __level +" to int");
				}
			}
			{
				int __converted;
				if(int.TryParse( __leveluppricetype, out __converted)){				_leveluppricetype = __converted;}
				else{
					Debug.LogError("Failed To Convert leveluppricetype string: "+ __leveluppricetype +" to int");
				}
			}
			{
				int __converted;
				if(int.TryParse( __leveluppriceamount, out __converted)){				_leveluppriceamount = __converted;}
				else{
					Debug.LogError("Failed To Convert leveluppriceamount string: "+ __leveluppriceamount +" to int");
				}
			}
			{
				float __converted;
				// float.TryParse reads the text with the current culture, so which character
				// counts as the decimal separator in a value like "1.5" depends on the thread's
				// culture settings.
				if(float.TryParse( __hp, out __converted)){				_hp = __converted;}
				else{
					Debug.LogError("Failed To Convert hp string: "+ __hp +" to float");
				}
			}
			{
				float __converted;
				if(float.TryParse( __adddpspercent, out __converted)){				_adddpspercent = __converted;}
				else{
					Debug.LogError("Failed To Convert adddpspercent string: "+ __adddpspercent +" to float");
				}
			}
			{
				float __converted;
				if(float.TryParse( __evadepercent, out __converted)){				_evadepercent = __converted;}
				else{
					Debug.LogError("Failed To Convert evadepercent string: "+ __evadepercent +" to float");
				}
			}
			{
				float __converted;
				if(float.TryParse( __criticalpercent, out __converted)){				_criticalpercent = __converted;}
				else{
					Debug.LogError("Failed To Convert criticalpercent string: "+ __criticalpercent +" to float");
				}
			}
			{
				float __converted;
				if(float.TryParse( __hprestoreperfecttime, out __converted)){				_hprestoreperfecttime = __converted;}
				else{
					Debug.LogError("Failed To Convert hprestoreperfecttime string: "+ __hprestoreperfecttime +" to float");
				}
			}
			{
				// Splitting on '\n' with RemoveEmptyEntries drops blank gaps between newlines,
				// then Trim strips spaces and any leftover '\r'. For example, "a\r\n\n b " becomes
				// ["a", "b"]. A line holding only spaces survives the split and is added as "".
				string[] __arr = __projectileids.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < __arr.Length; ++i)
				{
					_projectileids.Add(__arr[i].Trim());
				}
			}
			{
				string[] __arr = __skills.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < __arr.Length; ++i)
				{
					_skills.Add(__arr[i].Trim());
				}
			}
			{
				// Follows the same int pattern as the earlier columns: a parse failure logs the
				// error and leaves 0.
				int __converted;
				if(int.TryParse( __levelupexp, out __converted)){				_levelupexp = __converted;}
				else{
					Debug.LogError("Failed To Convert levelupexp string: "+ __levelupexp +" to int");
				}
			}
			{
				int __converted;
				if(int.TryParse( __sellpricetype, out __converted)){				_sellpricetype = __converted;}
				else{
					Debug.LogError("Failed To Convert sellpricetype string: "+ __sellpricetype +" to int");
				}
			}
			{
				int __converted;
				if(int.TryParse( __sellpriceamount, out __converted)){				_sellpriceamount = __converted;}
				else{
					Debug.LogError("Failed To Convert sellpriceamount string: "+ __sellpriceamount +" to int");
				}
			}
			{
				// Both half-hp and low-hp skill cells use the same newline split and trim as
				// _skills.
				string[] __arr = __skillsonhalfhp.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < __arr.Length; ++i)
				{
					_skillsonhalfhp.Add(__arr[i].Trim());
				}
			}
			{
				string[] __arr = __skillsonlowhp.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < __arr.Length; ++i)
				{
					_skillsonlowhp.Add(__arr[i].Trim());
				}
			}
			// Only the outer whitespace is trimmed here, so newlines inside the description are
			// kept instead of being split into a list.
			_collectiondescription = __collectiondescription.Trim();
			{
				// globalstat is the last list column, at index 18, and is split the same way as
				// the other list columns.
				string[] __arr = __globalstat.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < __arr.Length; ++i)
				{
					_globalstat.Add(__arr[i].Trim());
				}
			}
		}
		/// <summary>
		/// Returns the fixed column count, 19, which matches cases 0 through 18 in
		/// GetStringDataByIndex.
		/// </summary>
		public int Length
		{
			get
			{
				return 19;
			}
		}
		/// <summary>
		/// Read-only positional access that goes straight to GetStringDataByIndex, so it follows
		/// the same column order.
		/// </summary>
		public string this[int i]{
			get{return GetStringDataByIndex(i);}
		}
		/// <summary>
		/// Maps a column index to that field's ToString text. An index outside 0 to 18 matches no
		/// case and returns string.Empty instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index) {
			string __ret = string.Empty;
			switch(index)
			{
			case 0 : __ret = _id.ToString(); break;
			case 1 : __ret = _unitid.ToString(); break;
			case 2 : __ret = _level.ToString(); break;
			case 3 : __ret = _leveluppricetype.ToString(); break;
			case 4 : __ret = _leveluppriceamount.ToString(); break;
			case 5 : __ret = _hp.ToString(); break;
			case 6 : __ret = _adddpspercent.ToString(); break;
			case 7 : __ret = _evadepercent.ToString(); break;
			case 8 : __ret = _criticalpercent.ToString(); break;
			case 9 : __ret = _hprestoreperfecttime.ToString(); break;
			case 10 : __ret = _projectileids.ToString(); break;
			case 11 : __ret = _skills.ToString(); break;
			case 12 : __ret = _levelupexp.ToString(); break;
			case 13 : __ret = _sellpricetype.ToString(); break;
			case 14 : __ret = _sellpriceamount.ToString(); break;
			case 15 : __ret = _skillsonhalfhp.ToString(); break;
			case 16 : __ret = _skillsonlowhp.ToString(); break;
			case 17 : __ret = _collectiondescription.ToString(); break;
			case 18 : __ret = _globalstat.ToString(); break;
			}
			return __ret;
		}
		/// <summary>
		/// The name is lowercased before matching, so "HP" and "hp" both return _hp. An unknown
		/// name returns string.Empty, and a null colID throws at ToLower.
		/// </summary>
		public string GetStringData(string colID)
		{
			string __ret = string.Empty;
			switch(colID.ToLower())
			{
			case "id" : __ret = _id.ToString(); break;
			case "unitid" : __ret = _unitid.ToString(); break;
			case "level" : __ret = _level.ToString(); break;
			case "leveluppricetype" : __ret = _leveluppricetype.ToString(); break;
			case "leveluppriceamount" : __ret = _leveluppriceamount.ToString(); break;
			case "hp" : __ret = _hp.ToString(); break;
			case "adddpspercent" : __ret = _adddpspercent.ToString(); break;
			case "evadepercent" : __ret = _evadepercent.ToString(); break;
			case "criticalpercent" : __ret = _criticalpercent.ToString(); break;
			case "hprestoreperfecttime" : __ret = _hprestoreperfecttime.ToString(); break;
			case "projectileids" : __ret = _projectileids.ToString(); break;
			case "skills" : __ret = _skills.ToString(); break;
			case "levelupexp" : __ret = _levelupexp.ToString(); break;
			case "sellpricetype" : __ret = _sellpricetype.ToString(); break;
			case "sellpriceamount" : __ret = _sellpriceamount.ToString(); break;
			case "skillsonhalfhp" : __ret = _skillsonhalfhp.ToString(); break;
			case "skillsonlowhp" : __ret = _skillsonlowhp.ToString(); break;
			case "collectiondescription" : __ret = _collectiondescription.ToString(); break;
			case "globalstat" : __ret = _globalstat.ToString(); break;
			}
			return __ret;
		}
		/// <summary>
		/// Builds one "{name : value} " segment per column in the constructor order, leaving a
		/// trailing space. For example, the output begins "{id : x} {unitid : y} {level : 3} ".
		/// </summary>
		public override string ToString() {
			string __ret = string.Empty;
			__ret += "{id : "+ _id.ToString() +"} ";
			__ret += "{unitid : "+ _unitid.ToString() +"} ";
			__ret += "{level : "+ _level.ToString() +"} ";
			__ret += "{leveluppricetype : "+ _leveluppricetype.ToString() +"} ";
			__ret += "{leveluppriceamount : "+ _leveluppriceamount.ToString() +"} ";
			__ret += "{hp : "+ _hp.ToString() +"} ";
			__ret += "{adddpspercent : "+ _adddpspercent.ToString() +"} ";
			__ret += "{evadepercent : "+ _evadepercent.ToString() +"} ";
			__ret += "{criticalpercent : "+ _criticalpercent.ToString() +"} ";
			__ret += "{hprestoreperfecttime : "+ _hprestoreperfecttime.ToString() +"} ";
			__ret += "{projectileids : "+ _projectileids.ToString() +"} ";
			__ret += "{skills : "+ _skills.ToString() +"} ";
			__ret += "{levelupexp : "+ _levelupexp.ToString() +"} ";
			__ret += "{sellpricetype : "+ _sellpricetype.ToString() +"} ";
			__ret += "{sellpriceamount : "+ _sellpriceamount.ToString() +"} ";
			__ret += "{skillsonhalfhp : "+ _skillsonhalfhp.ToString() +"} ";
			__ret += "{skillsonlowhp : "+ _skillsonlowhp.ToString() +"} ";
			__ret += "{collectiondescription : "+ _collectiondescription.ToString() +"} ";
			__ret += "{globalstat : "+ _globalstat.ToString() +"} ";
			return __ret;
		}
	}
}

/*
 * Turns one row of text cells into typed fields and hands them back as text by column name. The
 * constructor trims the string cells, parses the rest and logs one line for each cell that fails.
 * GetStringData reverses this through a lower-cased column switch.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One level of one player skill: the skill table it runs (_uselogic at _uselevel), what a use
	/// costs, its cooldown, the stage it unlocks at and the coin price of upgrading to this level.
	/// </summary>
	[System.Serializable]
	public class MFSkillPlayerRow : IGoogleFuRow
	{
		public string _id;
		/// <summary>
		/// Matches the row's position among the seven skills in MFSkillPlayer, from 0 to 6.
		/// </summary>
		public int _skilltype;
		public int _level;
		public string _name;
		public string _skilldesc;
		public string _param1;
		public string _param2;
		public string _uselogic;
		/// <summary>
		/// Level of the uselogic skill that a use runs. It equals _level for the upgradable skills
		/// and stays 1 for the others in the shipped table.
		/// </summary>
		public int _uselevel;
		public int _unlockstage;
		public int _upgradepricecoin;
		/// <summary>
		/// In the shipped rows, 0 means a free use, while 1 and 2 are paired with a nonzero
		/// _usepriceamount.
		/// </summary>
		public int _usepricetype;
		public int _usepriceamount;
		public float _delay;
		public bool _isenableupgrade;

		/// <summary>
		/// Every argument must be non-null. A number or flag that fails to parse is logged and left
		/// at 0 or false.
		/// </summary>
		public MFSkillPlayerRow(string __id, string __skilltype, string __level, string __name, string __skilldesc, string __param1, string __param2, string __uselogic, string __uselevel, string __unlockstage, string __upgradepricecoin, string __usepricetype, string __usepriceamount, string __delay, string __isenableupgrade)
		{
			_id = __id.Trim();
			// Numeric cells are not trimmed, but int.TryParse and float.TryParse already allow
			// leading and trailing white space.
			if (!int.TryParse(__skilltype, out _skilltype))
				Debug.LogError("Failed To Convert skilltype string: " + __skilltype + " to int");
			if (!int.TryParse(__level, out _level))
				Debug.LogError("Failed To Convert level string: " + __level + " to int");
			_name = __name.Trim();
			_skilldesc = __skilldesc.Trim();
			_param1 = __param1.Trim();
			_param2 = __param2.Trim();
			_uselogic = __uselogic.Trim();
			if (!int.TryParse(__uselevel, out _uselevel))
				Debug.LogError("Failed To Convert uselevel string: " + __uselevel + " to int");
			if (!int.TryParse(__unlockstage, out _unlockstage))
				Debug.LogError("Failed To Convert unlockstage string: " + __unlockstage + " to int");
			if (!int.TryParse(__upgradepricecoin, out _upgradepricecoin))
				Debug.LogError("Failed To Convert upgradepricecoin string: " + __upgradepricecoin + " to int");
			if (!int.TryParse(__usepricetype, out _usepricetype))
				Debug.LogError("Failed To Convert usepricetype string: " + __usepricetype + " to int");
			if (!int.TryParse(__usepriceamount, out _usepriceamount))
				Debug.LogError("Failed To Convert usepriceamount string: " + __usepriceamount + " to int");
			if (!float.TryParse(__delay, out _delay))
				Debug.LogError("Failed To Convert delay string: " + __delay + " to float");
			// bool.TryParse ignores case, so "True", "true" and "TRUE" all parse; "1" or "yes"
			// does not, and leaves false.
			if (!bool.TryParse(__isenableupgrade, out _isenableupgrade))
				Debug.LogError("Failed To Convert isenableupgrade string: " + __isenableupgrade + " to bool");
		}

		public string GetStringData(string colID)
		{
			// Column names match in any case. An unknown name returns the same empty string as an
			// empty param2 cell, so the two can't be told apart.
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "skilltype": return _skilltype.ToString();
			case "level": return _level.ToString();
			case "name": return _name;
			case "skilldesc": return _skilldesc;
			case "param1": return _param1;
			case "param2": return _param2;
			case "uselogic": return _uselogic;
			case "uselevel": return _uselevel.ToString();
			case "unlockstage": return _unlockstage.ToString();
			case "upgradepricecoin": return _upgradepricecoin.ToString();
			case "usepricetype": return _usepricetype.ToString();
			case "usepriceamount": return _usepriceamount.ToString();
			case "delay": return _delay.ToString();
			case "isenableupgrade": return _isenableupgrade.ToString();
			}
			return string.Empty;
		}
	}
}

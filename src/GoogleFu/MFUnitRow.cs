/*
 * Holds one row of a unit table as typed fields, built from a row of raw text cells. The
 * constructor trims the text columns and parses the flag and number columns, logging an error and
 * keeping the field's default when a parse fails. It also splits one multi-line cell into a list
 * of messages. The row is then read back as text by column position, through the indexer and
 * GetStringDataByIndex, or by column name through GetStringData, and ToString renders every
 * column. All of these, and the constructor parameters, share one fixed order of 22 columns, so a
 * column change must be made in every one of them.
 */
namespace GoogleFu{
[System.Serializable]
public class MFUnitRow : IGoogleFuRow{
	public string _id;
	public string _orgid;
	public string _name;
	public int _checkspawnpercent;
	public bool _ispc;
	public bool _islock;
	public int _aquirestagelevel;
	public bool _allowwingspeed;
	public int _team;
	public int _race;
	public int _grade;
	public int _gemrace;
	public string _spawnmessage;
	/// <summary>
	/// Created at declaration so the constructor can add to it directly. It holds one entry per
	/// line of the randommessage cell.
	/// </summary>
	public System.Collections.Generic.List<string>_randommessage = new System.Collections.Generic.List<string>();
	public bool _ismutant;
	public string _prefab;
	public string _spritename;
	public int _sellpricetype;
	public int _sellpriceamount;
	public int _finalpricetype;
	public int _finalpriceamount;
	public string _dropcatalystid;
/// <summary>
/// Each argument is one raw cell, in column order. Trimmed text columns throw
/// NullReferenceException on a null argument, while a null flag or number argument only fails its
/// TryParse and logs.
/// </summary>
public MFUnitRow(string __id, string __orgid, string __name, string __checkspawnpercent, string __ispc, string __islock, string __aquirestagelevel, string __allowwingspeed, string __team, string __race, string __grade, string __gemrace, string __spawnmessage, string __randommessage, string __ismutant, string __prefab, string __spritename, string __sellpricetype, string __sellpriceamount, string __finalpricetype, string __finalpriceamount, string __dropcatalystid) {
		_id = __id.Trim();
		_orgid = __orgid.Trim();
		_name = __name.Trim();
		int _convertToOutint;
		// A cell such as "" or "50%" fails int.TryParse, logs the error and leaves
		// _checkspawnpercent at 0. No exception stops the remaining columns from being filled.
		if (int.TryParse(__checkspawnpercent, out _convertToOutint)) {
			_checkspawnpercent = _convertToOutint;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert checkspawnpercent string: "+__checkspawnpercent+" to int");
		}
		bool _convertToOutBool;
		// Only "true" or "false", in any letter case, parse. Anything else logs an error and
		// leaves _ispc false, and the same holds for each later flag column.
		if (bool.TryParse(__ispc, out _convertToOutBool)) {
			_ispc = _convertToOutBool;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert ispc string: "+__ispc+" to bool");
		}
		bool _convertToOutBool1;
		if (bool.TryParse(__islock, out _convertToOutBool1)) {
			_islock = _convertToOutBool1;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert islock string: "+__islock+" to bool");
		}
		int _convertToOutint1;
		if (int.TryParse(__aquirestagelevel, out _convertToOutint1)) {
			_aquirestagelevel = _convertToOutint1;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert aquirestagelevel string: "+__aquirestagelevel+" to int");
		}
		bool _convertToOutBool2;
		if (bool.TryParse(__allowwingspeed, out _convertToOutBool2)) {
			_allowwingspeed = _convertToOutBool2;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert allowwingspeed string: "+__allowwingspeed+" to bool");
		}
		int _convertToOutint2;
		if (int.TryParse(__team, out _convertToOutint2)) {
			_team = _convertToOutint2;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert team string: "+__team+" to int");
		}
		int _convertToOutint3;
		if (int.TryParse(__race, out _convertToOutint3)) {
			_race = _convertToOutint3;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert race string: "+__race+" to int");
		}
		int _convertToOutint4;
		if (int.TryParse(__grade, out _convertToOutint4)) {
			_grade = _convertToOutint4;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert grade string: "+__grade+" to int");
		}
		int _convertToOutint5;
		if (int.TryParse(__gemrace, out _convertToOutint5)) {
			_gemrace = _convertToOutint5;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert gemrace string: "+__gemrace+" to int");
		}
		_spawnmessage = __spawnmessage.Trim();
		// Splits the cell into one message per line. RemoveEmptyEntries drops only pieces that are
		// empty before trimming. With Windows line breaks, "a\r\n\r\nb" splits into "a\r", "\r"
		// and "b", so after Trim the list receives "a", "" and "b". An empty cell adds nothing and
		// leaves the list empty.
		string[] elements = __randommessage.Split("\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
		for(int i=0; i<elements.Length; ++i){
			_randommessage.Add(elements[i].Trim());
		}
		bool _convertToOutBool3;
		if (bool.TryParse(__ismutant, out _convertToOutBool3)) {
			_ismutant = _convertToOutBool3;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert ismutant string: "+__ismutant+" to bool");
		}
		_prefab = __prefab.Trim();
		_spritename = __spritename.Trim();
		int _convertToOutint6;
		// The sell and final prices each come as a type and amount pair parsed separately. One
		// half can fail and default to 0 while the other half succeeds.
		if (int.TryParse(__sellpricetype, out _convertToOutint6)) {
			_sellpricetype = _convertToOutint6;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert sellpricetype string: "+__sellpricetype+" to int");
		}
		int _convertToOutint7;
		if (int.TryParse(__sellpriceamount, out _convertToOutint7)) {
			_sellpriceamount = _convertToOutint7;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert sellpriceamount string: "+__sellpriceamount+" to int");
		}
		int _convertToOutint8;
		if (int.TryParse(__finalpricetype, out _convertToOutint8)) {
			_finalpricetype = _convertToOutint8;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert finalpricetype string: "+__finalpricetype+" to int");
		}
		int _convertToOutint9;
		if (int.TryParse(__finalpriceamount, out _convertToOutint9)) {
			_finalpriceamount = _convertToOutint9;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert finalpriceamount string: "+__finalpriceamount+" to int");
		}
		_dropcatalystid = __dropcatalystid.Trim();
	}
	/// <summary>
	/// Fixed column count. It must match the cases in GetStringDataByIndex, whose valid indices run
	/// from 0 to 21.
	/// </summary>
	public int Length{ get { return 22;}}
	public string this[int i]{ get { return GetStringDataByIndex(i);}}
	/// <summary>
	/// Returns the column at the given position as text, in constructor parameter order. Flags read
	/// "True" or "False" and numbers read in decimal form. An index outside 0 to 21 matches no case
	/// and returns an empty string instead of throwing.
	/// </summary>
	public string GetStringDataByIndex(int index) {
		string _data = string.Empty;
		switch(index){
			case 0:
				_data = _id.ToString();
				break;
			case 1:
				_data = _orgid.ToString();
				break;
			case 2:
				_data = _name.ToString();
				break;
			case 3:
				_data = _checkspawnpercent.ToString();
				break;
			case 4:
				_data = _ispc.ToString();
				break;
			case 5:
				_data = _islock.ToString();
				break;
			case 6:
				_data = _aquirestagelevel.ToString();
				break;
			case 7:
				_data = _allowwingspeed.ToString();
				break;
			case 8:
				_data = _team.ToString();
				break;
			case 9:
				_data = _race.ToString();
				break;
			case 10:
				_data = _grade.ToString();
				break;
			case 11:
				_data = _gemrace.ToString();
				break;
			case 12:
				_data = _spawnmessage.ToString();
				break;
			case 13:
				_data = _randommessage.ToString();
				break;
			case 14:
				_data = _ismutant.ToString();
				break;
			case 15:
				_data = _prefab.ToString();
				break;
			case 16:
				_data = _spritename.ToString();
				break;
			case 17:
				_data = _sellpricetype.ToString();
				break;
			case 18:
				_data = _sellpriceamount.ToString();
				break;
			case 19:
				_data = _finalpricetype.ToString();
				break;
			case 20:
				_data = _finalpriceamount.ToString();
				break;
			case 21:
				_data = _dropcatalystid.ToString();
				break;
		}
		return _data;
	}
	/// <summary>
	/// Lower-cases colID before matching, so "SellPriceAmount" and "sellpriceamount" both return
	/// _sellpriceamount. An unknown name yields an empty string, and a null colID throws on
	/// ToLower.
	/// </summary>
	public string GetStringData(string colID) {
		string _data = string.Empty;
        switch(colID.ToLower())
        {
			case "id":
				_data = _id.ToString();
				break;
			case "orgid":
				_data = _orgid.ToString();
				break;
			case "name":
				_data = _name.ToString();
				break;
			case "checkspawnpercent":
				_data = _checkspawnpercent.ToString();
				break;
			case "ispc":
				_data = _ispc.ToString();
				break;
			case "islock":
				_data = _islock.ToString();
				break;
			case "aquirestagelevel":
				_data = _aquirestagelevel.ToString();
				break;
			case "allowwingspeed":
				_data = _allowwingspeed.ToString();
				break;
			case "team":
				_data = _team.ToString();
				break;
			case "race":
				_data = _race.ToString();
				break;
			case "grade":
				_data = _grade.ToString();
				break;
			case "gemrace":
				_data = _gemrace.ToString();
				break;
			case "spawnmessage":
				_data = _spawnmessage.ToString();
				break;
			case "randommessage":
				_data = _randommessage.ToString();
				break;
			case "ismutant":
				_data = _ismutant.ToString();
				break;
			case "prefab":
				_data = _prefab.ToString();
				break;
			case "spritename":
				_data = _spritename.ToString();
				break;
			case "sellpricetype":
				_data = _sellpricetype.ToString();
				break;
			case "sellpriceamount":
				_data = _sellpriceamount.ToString();
				break;
			case "finalpricetype":
				_data = _finalpricetype.ToString();
				break;
			case "finalpriceamount":
				_data = _finalpriceamount.ToString();
				break;
			case "dropcatalystid":
				_data = _dropcatalystid.ToString();
				break;
		}
		return _data;
	}
    /// <summary>
    /// Builds one "{name : value} " piece per column in column order, leaving a trailing space
    /// after the last piece, as in "... {dropcatalystid : x} ".
    /// </summary>
    public override string ToString()
    {
        string _data = string.Empty;
			_data += "{id : "+ _id.ToString()+"} ";
			_data += "{orgid : "+ _orgid.ToString()+"} ";
			_data += "{name : "+ _name.ToString()+"} ";
			_data += "{checkspawnpercent : "+ _checkspawnpercent.ToString()+"} ";
			_data += "{ispc : "+ _ispc.ToString()+"} ";
			_data += "{islock : "+ _islock.ToString()+"} ";
			_data += "{aquirestagelevel : "+ _aquirestagelevel.ToString()+"} ";
			_data += "{allowwingspeed : "+ _allowwingspeed.ToString()+"} ";
			_data += "{team : "+ _team.ToString()+"} ";
			_data += "{race : "+ _race.ToString()+"} ";
			_data += "{grade : "+ _grade.ToString()+"} ";
			_data += "{gemrace : "+ _gemrace.ToString()+"} ";
			_data += "{spawnmessage : "+ _spawnmessage.ToString()+"} ";
			_data += "{randommessage : "+ _randommessage.ToString()+"} ";
			_data += "{ismutant : "+ _ismutant.ToString()+"} ";
			_data += "{prefab : "+ _prefab.ToString()+"} ";
			_data += "{spritename : "+ _spritename.ToString()+"} ";
			_data += "{sellpricetype : "+ _sellpricetype.ToString()+"} ";
			_data += "{sellpriceamount : "+ _sellpriceamount.ToString()+"} ";
			_data += "{finalpricetype : "+ _finalpricetype.ToString()+"} ";
			_data += "{finalpriceamount : "+ _finalpriceamount.ToString()+"} ";
			_data += "{dropcatalystid : "+ _dropcatalystid.ToString()+"} ";
        return _data;
    }
}
}

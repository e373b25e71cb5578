/*
 * Holds one row of a store table as typed fields, built from a row of raw text cells. The
 * constructor trims the text columns and parses the flag and number columns. When a parse fails,
 * it logs an error and the field keeps its default. Afterwards the row is read back as text by
 * column position, through the indexer and GetStringDataByIndex, or by column name through
 * GetStringData, and ToString renders every column. Column position, constructor parameter order
 * and field order all follow the same 17-column sequence. Adding or moving a column therefore
 * means changing the constructor, Length, both switches and ToString together.
 */
namespace GoogleFu{
[System.Serializable]
public class MFStoreRow : IGoogleFuRow{
	public string _id;
	public string _itemid;
	public string _spritename;
	public string _tagtext;
	public bool _oneplusone;
	public string _description;
	public string _bonusdescription1;
	public string _param1;
	public string _bonusdescription2;
	public int _openslotcount;
	public bool _removead;
	public int _buypricetype;
	public string _buycoststring;
	public int _rewardpricetype;
	public int _rewardpriceamount;
	public string _unlockunitid;
	public string _url;
/// <summary>
/// Each argument is one raw cell, in column order. The text columns are trimmed, so a null argument
/// for any of them throws NullReferenceException, while a null flag or number argument only makes
/// TryParse fail and log.
/// </summary>
public MFStoreRow(string __id, string __itemid, string __spritename, string __tagtext, string __oneplusone, string __description, string __bonusdescription1, string __param1, string __bonusdescription2, string __openslotcount, string __removead, string __buypricetype, string __buycoststring, string __rewardpricetype, string __rewardpriceamount, string __unlockunitid, string __url) {
		_id = __id.Trim();
		_itemid = __itemid.Trim();
		_spritename = __spritename.Trim();
		_tagtext = __tagtext.Trim();
		bool _convertToOutBool;
		// bool.TryParse accepts "true" or "false" in any letter case. Any other text, such as "1"
		// or "yes", logs an error and leaves _oneplusone at its default false.
		if (bool.TryParse(__oneplusone, out _convertToOutBool)) {
			_oneplusone = _convertToOutBool;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert oneplusone string: "+__oneplusone+" to bool");
		}
		_description = __description.Trim();
		_bonusdescription1 = __bonusdescription1.Trim();
		_param1 = __param1.Trim();
		_bonusdescription2 = __bonusdescription2.Trim();
		int _convertToOutint;
		// On a failed parse, for example an empty cell or "3.5", the error is logged and
		// _openslotcount keeps its default 0, so afterwards a bad cell cannot be told apart from a
		// real zero.
		if (int.TryParse(__openslotcount, out _convertToOutint)) {
			_openslotcount = _convertToOutint;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert openslotcount string: "+__openslotcount+" to int");
		}
		bool _convertToOutBool1;
		if (bool.TryParse(__removead, out _convertToOutBool1)) {
			_removead = _convertToOutBool1;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert removead string: "+__removead+" to bool");
		}
		int _convertToOutint1;
		if (int.TryParse(__buypricetype, out _convertToOutint1)) {
			_buypricetype = _convertToOutint1;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert buypricetype string: "+__buypricetype+" to int");
		}
		_buycoststring = __buycoststring.Trim();
		int _convertToOutint2;
		if (int.TryParse(__rewardpricetype, out _convertToOutint2)) {
			_rewardpricetype = _convertToOutint2;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert rewardpricetype string: "+__rewardpricetype+" to int");
		}
		int _convertToOutint3;
		if (int.TryParse(__rewardpriceamount, out _convertToOutint3)) {
			_rewardpriceamount = _convertToOutint3;
		} else {
			UnityEngine.Debug.LogError("Failed To Convert rewardpriceamount string: "+__rewardpriceamount+" to int");
		}
		_unlockunitid = __unlockunitid.Trim();
		_url = __url.Trim();
	}
	/// <summary>
	/// Fixed column count. It must match the cases in GetStringDataByIndex, whose valid indices run
	/// from 0 to 16.
	/// </summary>
	public int Length{ get { return 17;}}
	public string this[int i]{ get { return GetStringDataByIndex(i);}}
	/// <summary>
	/// Returns the column at the given position as text, in the same order as the constructor
	/// parameters. Flags come back as "True" or "False" and numbers in decimal form. An index
	/// outside 0 to 16 falls through the switch and yields an empty string rather than throwing.
	/// </summary>
	public string GetStringDataByIndex(int index) {
		string _data = string.Empty;
		switch(index){
			case 0:
				_data = _id.ToString();
				break;
			case 1:
				_data = _itemid.ToString();
				break;
			case 2:
				_data = _spritename.ToString();
				break;
			case 3:
				_data = _tagtext.ToString();
				break;
			case 4:
				_data = _oneplusone.ToString();
				break;
			case 5:
				_data = _description.ToString();
				break;
			case 6:
				_data = _bonusdescription1.ToString();
				break;
			case 7:
				_data = _param1.ToString();
				break;
			case 8:
				_data = _bonusdescription2.ToString();
				break;
			case 9:
				_data = _openslotcount.ToString();
				break;
			case 10:
				_data = _removead.ToString();
				break;
			case 11:
				_data = _buypricetype.ToString();
				break;
			case 12:
				_data = _buycoststring.ToString();
				break;
			case 13:
				_data = _rewardpricetype.ToString();
				break;
			case 14:
				_data = _rewardpriceamount.ToString();
				break;
			case 15:
				_data = _unlockunitid.ToString();
				break;
			case 16:
				_data = _url.ToString();
				break;
		}
		return _data;
	}
	/// <summary>
	/// Lower-cases colID before matching, so "SpriteName" and "spritename" both return _spritename.
	/// An unknown name returns an empty string, and a null colID throws on ToLower.
	/// </summary>
	public string GetStringData(string colID) {
		string _data = string.Empty;
        switch(colID.ToLower())
        {
			case "id":
				_data = _id.ToString();
				break;
			case "itemid":
				_data = _itemid.ToString();
				break;
			case "spritename":
				_data = _spritename.ToString();
				break;
			case "tagtext":
				_data = _tagtext.ToString();
				break;
			case "oneplusone":
				_data = _oneplusone.ToString();
				break;
			case "description":
				_data = _description.ToString();
				break;
			case "bonusdescription1":
				_data = _bonusdescription1.ToString();
				break;
			case "param1":
				_data = _param1.ToString();
				break;
			case "bonusdescription2":
				_data = _bonusdescription2.ToString();
				break;
			case "openslotcount":
				_data = _openslotcount.ToString();
				break;
			case "removead":
				_data = _removead.ToString();
				break;
			case "buypricetype":
				_data = _buypricetype.ToString();
				break;
			case "buycoststring":
				_data = _buycoststring.ToString();
				break;
			case "rewardpricetype":
				_data = _rewardpricetype.ToString();
				break;
			case "rewardpriceamount":
				_data = _rewardpriceamount.ToString();
				break;
			case "unlockunitid":
				_data = _unlockunitid.ToString();
				break;
			case "url":
				_data = _url.ToString();
				break;
		}
		return _data;
	}
    /// <summary>
    /// Appends one "{name : value} " piece per column in column order, so the result ends with a
    /// trailing space, as in "... {url : x} ".
    /// </summary>
    public override string ToString()
    {
        string _data = string.Empty;
			_data += "{id : "+ _id.ToString()+"} ";
			_data += "{itemid : "+ _itemid.ToString()+"} ";
			_data += "{spritename : "+ _spritename.ToString()+"} ";
			_data += "{tagtext : "+ _tagtext.ToString()+"} ";
			_data += "{oneplusone : "+ _oneplusone.ToString()+"} ";
			_data += "{description : "+ _description.ToString()+"} ";
			_data += "{bonusdescription1 : "+ _bonusdescription1.ToString()+"} ";
			_data += "{param1 : "+ _param1.ToString()+"} ";
			_data += "{bonusdescription2 : "+ _bonusdescription2.ToString()+"} ";
			_data += "{openslotcount : "+ _openslotcount.ToString()+"} ";
			_data += "{removead : "+ _removead.ToString()+"} ";
			_data += "{buypricetype : "+ _buypricetype.ToString()+"} ";
			_data += "{buycoststring : "+ _buycoststring.ToString()+"} ";
			_data += "{rewardpricetype : "+ _rewardpricetype.ToString()+"} ";
			_data += "{rewardpriceamount : "+ _rewardpriceamount.ToString()+"} ";
			_data += "{unlockunitid : "+ _unlockunitid.ToString()+"} ";
			_data += "{url : "+ _url.ToString()+"} ";
        return _data;
    }
}
}

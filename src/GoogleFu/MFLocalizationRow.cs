/*
 * Holds one row of six trimmed string columns and returns them either by position (0 to 5, through
 * the indexer or GetStringDataByIndex) or by a column key (through GetStringData). Length lets
 * callers loop over the positional columns, and both lookups return an empty string instead of
 * throwing for unknown columns.
 */
using System; 
using System.Collections.Generic;
using UnityEngine;
using GoogleFu;
namespace GoogleFu {
[System.Serializable]
public class MFLocalizationRow : IGoogleFuRow{
    public string _kr;
    public string _jp;
    public string _en;
    public string _it;
    public string _id;
    public string _th;
    /// <summary>
    /// Every argument is trimmed here, so a null argument throws before the row exists.
    /// </summary>
    public MFLocalizationRow(string __kr, string __jp, string __en, string __it, string __id, string __th){
    _kr = __kr.Trim();
    _jp = __jp.Trim();
    _en = __en.Trim();
    _it = __it.Trim();
    _id = __id.Trim();
    _th = __th.Trim();
    }
    public int Length {
        // Fixed at 6 to match the six cases in GetStringDataByIndex.
        get {return 6;}
    }
    public string this[int i] {
        get {
            return GetStringDataByIndex(i);
        }
    }
    private static Dictionary<string, int> columnIndices;
    public string GetStringDataByIndex(int index){
    	string value = string.Empty;
    	switch(index){
    		case 0: value = _kr.ToString(); break;
    		case 1: value = _jp.ToString(); break;
    		case 2: value = _en.ToString(); break;
    		case 3: value = _it.ToString(); break;
    		case 4: value = _id.ToString(); break;
    		case 5: value = _th.ToString(); break;
    		// Any index outside 0 to 5, such as -1 or 6, falls through and returns an empty
    		// string.
    		default: break;
    		}
    		return value;
    }
    public string GetStringData(string colID){
    	string value = string.Empty;
    	// Lowercasing first makes "EN" and "en" both select _en; a null key throws here.
    	switch(colID.ToLower()){
    		case "kr": value = _kr.ToString(); break;
    		case "jp": value = _jp.ToString(); break;
    		case "en": value = _en.ToString(); break;
    		case "it": value = _it.ToString(); break;
    		case "id": value = _id.ToString(); break;
    		case "th": value = _th.ToString(); break;
    		default: break;
    		}
    		return value;
    }
    /// <summary>
    /// For values a through f this yields "{kr : a} {jp : b} ... {th : f} " with a trailing space.
    /// </summary>
    public override string ToString(){
        string ret = string.Empty;
        ret += "{kr : " + _kr.ToString() + "} ";
        ret += "{jp : " + _jp.ToString() + "} ";
        ret += "{en : " + _en.ToString() + "} ";
        ret += "{it : " + _it.ToString() + "} ";
        ret += "{id : " + _id.ToString() + "} ";
        ret += "{th : " + _th.ToString() + "} ";
        return ret;
    }
}
}

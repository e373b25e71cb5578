/*
 * Represents one row pairing an id with a list of text lines. The constructor trims the id and
 * breaks the talk cell into lines. Lookups by index or by name, and ToString, read those two
 * fields back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GoogleFu { 
[System.Serializable]
public class MFStageTalkRow : IGoogleFuRow {
    public string _id;
    /// <summary>
    /// Starts out empty, so the constructor only appends lines to it.
    /// </summary>
    public List<string> _talk = new List<string>();
    public MFStageTalkRow (string __id, string __talk) {
        _id = __id.Trim ();
        // Splitting on '\n' drops empty pieces before trimming. So "hi\n\n there " becomes "hi"
        // and "there", while a line holding only spaces survives the split and is stored as "".
        // Trimming also strips a trailing '\r'.
        string[] srcArray = __talk.Split("\n".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
        for ( int i = 0 ; i < srcArray.Length ; ++i ){
            _talk.Add(srcArray[i].Trim());
        }
    }
    /// <summary>
    /// Two columns: index 0 is the id and index 1 is the talk list.
    /// </summary>
    public int Length { get { return 2; } }
    public string this[int i] { get { return GetStringDataByIndex(i); } }
    public string GetStringDataByIndex(int index) {
        string output = string.Empty;
        switch(index){
        case 0: // _id
            output = _id.ToString(); 
            break;
        case 1: // _talk
            output = _talk.ToString(); 
            break;
        }
        return output;
    }
    public string GetStringData(string colID) {
        string output = string.Empty;
        switch(colID.ToLower()){
        case "id": // _id
            output = _id.ToString(); 
            break;
        case "talk": // _talk
            output = _talk.ToString(); 
            break;
        }
        return output;
	}
    public override string ToString() {
        string output = string.Empty;
        output += "{id : " + _id.ToString()+"} ";
        output += "{talk : " + _talk.ToString()+"} ";
        return output;
    }
}
} // namespace

/*
 * Stores one row of skill data: five trimmed text cells plus a level, a duration and a delay
 * parsed from strings. The constructor does all of the conversion, and every accessor after it
 * only turns the stored fields back into strings. Columns can be read by index, by
 * case-insensitive name or all at once through ToString.
 */
using UnityEngine;
using System;

namespace GoogleFu { 
[System.Serializable]
public class MFSkillUnBeatableRow : IGoogleFuRow {
    public string _id;
    public string _name;
    public string _description;
    public string _param1;
    public string _param2;
    public int _level;
    public float _duration;
    public float _delay;
    /// <summary>
    /// Every argument must be non-null, because the text arguments are trimmed directly. The
    /// numeric arguments go through TryParse, and a failure only logs and leaves that field at 0.
    /// </summary>
    public MFSkillUnBeatableRow (string __id, string __name, string __description, string __param1, string __param2, string __level, string __duration, string __delay) {
        _id = __id.Trim ();
        _name = __name.Trim ();
        _description = __description.Trim ();
        _param1 = __param1.Trim ();
        _param2 = __param2.Trim ();
        int intLevel;
        // An int parse failure, as with "two" or "", logs the offending string and keeps _level at
        // its default of 0.
        if ( int.TryParse(__level,out intLevel) ){
            _level = intLevel;
        }else{
            Debug.LogError("Failed To Convert level string: "+__level+" to int");
        }
        float floatDuration;
        if ( float.TryParse(__duration,out floatDuration) ){
            _duration = floatDuration;
        }else{
            Debug.LogError("Failed To Convert duration string: "+__duration+" to float");
        }
        float floatDelay;
        // If delay is "0.25" it is stored as 0.25f. Text that cannot be read as a float is logged,
        // and the delay stays 0.
        if ( float.TryParse(__delay,out floatDelay) ){
            _delay = floatDelay;
        }else{
            Debug.LogError("Failed To Convert delay string: "+__delay+" to float");
        }
    }
    /// <summary>
    /// Matches the eight cases below, so the indexer accepts 0 to 7.
    /// </summary>
    public int Length { get { return 8; } }
    public string this[int i] { get { return GetStringDataByIndex(i); } }
    /// <summary>
    /// The index order is id, name, description, param1, param2, level, duration, delay. Any index
    /// outside that range yields an empty string rather than an exception.
    /// </summary>
    public string GetStringDataByIndex(int index) {
        string output = string.Empty;
        switch(index){
        case 0: // _id
            output = _id.ToString(); 
            break;
        case 1: // _name
            output = _name.ToString(); 
            break;
        case 2: // _description
            output = _description.ToString(); 
            break;
        case 3: // _param1
            output = _param1.ToString(); 
            break;
        case 4: // _param2
            output = _param2.ToString(); 
            break;
        case 5: // _level
            output = _level.ToString(); 
            break;
        case 6: // _duration
            output = _duration.ToString(); 
            break;
        case 7: // _delay
            output = _delay.ToString(); 
            break;
        }
        return output;
    }
    public string GetStringData(string colID) {
        string output = string.Empty;
        // Lowering colID first lets "Level" and "level" select the same field. Names with no case
        // return an empty string, and a null colID throws.
        switch(colID.ToLower()){
        case "id": // _id
            output = _id.ToString(); 
            break;
        case "name": // _name
            output = _name.ToString(); 
            break;
        case "description": // _description
            output = _description.ToString(); 
            break;
        case "param1": // _param1
            output = _param1.ToString(); 
            break;
        case "param2": // _param2
            output = _param2.ToString(); 
            break;
        case "level": // _level
            output = _level.ToString(); 
            break;
        case "duration": // _duration
            output = _duration.ToString(); 
            break;
        case "delay": // _delay
            output = _delay.ToString(); 
            break;
        }
        return output;
	}
    /// <summary>
    /// Joins all eight columns as "{name : value} " pairs in index order, with a space after each
    /// pair, including the last.
    /// </summary>
    public override string ToString() {
        string output = string.Empty;
        output += "{id : " + _id.ToString()+"} ";
        output += "{name : " + _name.ToString()+"} ";
        output += "{description : " + _description.ToString()+"} ";
        output += "{param1 : " + _param1.ToString()+"} ";
        output += "{param2 : " + _param2.ToString()+"} ";
        output += "{level : " + _level.ToString()+"} ";
        output += "{duration : " + _duration.ToString()+"} ";
        output += "{delay : " + _delay.ToString()+"} ";
        return output;
    }
}
} // namespace

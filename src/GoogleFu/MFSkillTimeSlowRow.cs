/*
 * Holds one row of a table of skill settings: five text cells, an integer level and three float
 * timing values. The constructor takes every cell as a raw string, trims the text cells and parses
 * the numeric ones, so the row is complete once it is built. Cells can then be read back as
 * strings by position through the indexer or GetStringDataByIndex, by column name through
 * GetStringData, or all together through ToString.
 */
using UnityEngine;
using System;

namespace GoogleFu { 
[System.Serializable]
public class MFSkillTimeSlowRow : IGoogleFuRow {
    public string _id;
    public string _name;
    public string _description;
    public string _param1;
    public string _param2;
    public int _level;
    public float _delay;
    public float _duration;
    public float _addtimescale;
    /// <summary>
    /// Arguments come in column order and must not be null, because Trim is called on each text
    /// argument. A numeric cell that fails to parse is logged, and its field keeps the default of
    /// 0.
    /// </summary>
    public MFSkillTimeSlowRow (string __id, string __name, string __description, string __param1, string __param2, string __level, string __delay, string __duration, string __addtimescale) {
        _id = __id.Trim ();
        _name = __name.Trim ();
        _description = __description.Trim ();
        _param1 = __param1.Trim ();
        _param2 = __param2.Trim ();
        int intLevel;
        // For example "3" sets _level to 3. "3.5" or an empty cell fails int parsing, logs an
        // error and leaves _level at 0, and construction carries on.
        if ( int.TryParse(__level,out intLevel) ){
            _level = intLevel;
        }else{
            Debug.LogError("Failed To Convert level string: "+__level+" to int");
        }
        float floatDelay;
        if ( float.TryParse(__delay,out floatDelay) ){
            _delay = floatDelay;
        }else{
            Debug.LogError("Failed To Convert delay string: "+__delay+" to float");
        }
        float floatDuration;
        if ( float.TryParse(__duration,out floatDuration) ){
            _duration = floatDuration;
        }else{
            Debug.LogError("Failed To Convert duration string: "+__duration+" to float");
        }
        float floatAddtimescale;
        // float.TryParse without a format provider reads the current culture's number format, so
        // the decimal separator expected in a cell such as "0.5" depends on the machine's culture
        // settings.
        if ( float.TryParse(__addtimescale,out floatAddtimescale) ){
            _addtimescale = floatAddtimescale;
        }else{
            Debug.LogError("Failed To Convert addtimescale string: "+__addtimescale+" to float");
        }
    }
    /// <summary>
    /// Equals the number of cases in GetStringDataByIndex, so 0 through 8 are the valid positions.
    /// </summary>
    public int Length { get { return 9; } }
    public string this[int i] { get { return GetStringDataByIndex(i); } }
    /// <summary>
    /// Positions follow the constructor's argument order. An index outside 0 to 8 matches no case
    /// and returns an empty string rather than throwing.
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
        case 6: // _delay
            // Numbers are turned back into text with default formatting, so a delay parsed from
            // "1.50" reads back as "1.5", and a failed parse reads back as "0".
            output = _delay.ToString(); 
            break;
        case 7: // _duration
            output = _duration.ToString(); 
            break;
        case 8: // _addtimescale
            output = _addtimescale.ToString(); 
            break;
        }
        return output;
    }
    public string GetStringData(string colID) {
        string output = string.Empty;
        // colID is lowered before matching, so "Delay" and "DELAY" both reach the delay case. An
        // unknown name returns an empty string, and a null colID throws.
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
        case "delay": // _delay
            output = _delay.ToString(); 
            break;
        case "duration": // _duration
            output = _duration.ToString(); 
            break;
        case "addtimescale": // _addtimescale
            output = _addtimescale.ToString(); 
            break;
        }
        return output;
	}
    /// <summary>
    /// Builds one "{name : value} " group per column in index order, so the result ends with a
    /// trailing space.
    /// </summary>
    public override string ToString() {
        string output = string.Empty;
        output += "{id : " + _id.ToString()+"} ";
        output += "{name : " + _name.ToString()+"} ";
        output += "{description : " + _description.ToString()+"} ";
        output += "{param1 : " + _param1.ToString()+"} ";
        output += "{param2 : " + _param2.ToString()+"} ";
        output += "{level : " + _level.ToString()+"} ";
        output += "{delay : " + _delay.ToString()+"} ";
        output += "{duration : " + _duration.ToString()+"} ";
        output += "{addtimescale : " + _addtimescale.ToString()+"} ";
        return output;
    }
}
} // namespace

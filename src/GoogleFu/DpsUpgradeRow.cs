/*
 * Turns one spreadsheet row of five text cells into typed fields: the id stays text, the upgrade
 * level and coin price become ints, and the dps and hp values become floats. The constructor does
 * all the parsing once. Afterwards the fields can be read back as strings by column position (the
 * indexer and GetStringDataByIndex, with Length giving the column count) or by column name
 * (GetStringData). ToString joins all five name/value pairs into one line for logging.
 */
namespace GoogleFu {
    using System;
    using UnityEngine;

    [Serializable]
    public class DpsUpgradeRow : IGoogleFuRow {
        public string _id;
        public int _upgradelevel;
        public int _pricecoin;
        public float _commondps;
        public float _commonhp;
        /// <summary>
        /// Each cell is parsed on its own, so one bad cell does not stop the rest. A failed parse
        /// logs an error and leaves that field at its default of 0; for example, an upgradelevel of
        /// "3x" logs and keeps _upgradelevel at 0.
        /// </summary>
        public DpsUpgradeRow(string __id, string __upgradelevel, string __pricecoin, string __commondps, string __commonhp)
        {
            // Only the id is trimmed here; the numeric cells go to TryParse unchanged.
            _id = __id.Trim();
            int int__upgradelevel;
            if (int.TryParse(__upgradelevel, out int__upgradelevel)) {
                _upgradelevel = int__upgradelevel;
            }
            else{
                UnityEngine.Debug.LogError("Failed To Convert upgradelevel string: " + __upgradelevel + " to int");
            }
            int int__pricecoin;
            if (int.TryParse(__pricecoin, out int__pricecoin)) {
                _pricecoin = int__pricecoin;
            }
            else{
                UnityEngine.Debug.LogError("Failed To Convert pricecoin string: " + __pricecoin + " to int");
            }
            float float__commondps;
            if (float.TryParse(__commondps, out float__commondps)) {
                _commondps = float__commondps;
            }
            else{
                UnityEngine.Debug.LogError("Failed To Convert commondps string: " + __commondps + " to float");
            }
            float float__commonhp;
            if (float.TryParse(__commonhp, out float__commonhp)) {
                _commonhp = float__commonhp;
            }
            else{
                UnityEngine.Debug.LogError("Failed To Convert commonhp string: " + __commonhp + " to float");
            }
        }

        /// <summary>
        /// This fixed count matches the five cases, 0 to 4, in GetStringDataByIndex; change both
        /// together when a column is added.
        /// </summary>
        public int Length {
            get{
                return 5;
            }
        }

        public string this[int i] {
            get{
                return GetStringDataByIndex(i);
            }
        }

        public string GetStringDataByIndex(int index){
            string returnString = string.Empty;

            // An index outside 0–4 falls to default and returns an empty string instead of
            // throwing.
            switch (index) {
                default:
                    break;
                case 0:
                    returnString = _id.ToString();
                    break;
                case 1:
                    returnString = _upgradelevel.ToString();
                    break;
                case 2:
                    returnString = _pricecoin.ToString();
                    break;
                case 3:
                    // Float text follows the current culture's number format, the same as the
                    // parse in the constructor.
                    returnString = _commondps.ToString();
                    break;
                case 4:
                    returnString = _commonhp.ToString();
                    break;
            }    
            return returnString;
        }   

        public string GetStringData(string colID){
            string returnString = string.Empty;

            // Names are lowercased before matching, so "PriceCoin" finds pricecoin; an unknown
            // name returns an empty string.
            switch (colID.ToLower()) {
                default:
                    break;
                case "id":
                    returnString = _id.ToString();
                    break; 
                case "upgradelevel":
                    returnString = _upgradelevel.ToString();
                    break; 
                case "pricecoin":
                    returnString = _pricecoin.ToString();
                    break; 
                case "commondps":
                    returnString = _commondps.ToString();
                    break; 
                case "commonhp":
                    returnString = _commonhp.ToString();
                    break; 
            }    
            return returnString;
        }

        public override string ToString()
        {
            // For example, a row with id "a" and level 3 begins "{id : a} {upgradelevel : 3} ",
            // and every pair ends with a trailing space.
            string returnString = string.Empty;
            returnString += "{id : " + _id.ToString() + "} ";
            returnString += "{upgradelevel : " + _upgradelevel.ToString() + "} ";
            returnString += "{pricecoin : " + _pricecoin.ToString() + "} ";
            returnString += "{commondps : " + _commondps.ToString() + "} ";
            returnString += "{commonhp : " + _commonhp.ToString() + "} ";

            return returnString;
        }


    }

}

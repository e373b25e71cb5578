/*
 * Holds one row of skill data as typed fields built from eight strings, and reads it back as text
 * either by column position or by column name. The constructor trims the text columns and parses
 * level, delay and spreadcount. When a parse fails it logs through Debug.LogError and leaves that
 * field at zero. Length, the index order, the name cases and ToString all cover the same eight
 * fields, so they must change together.
 */
namespace GoogleFu
{
    using UnityEngine;
    using System;
    [System.Serializable]
    public class MFSkillSpreadGoldRow : IGoogleFuRow
    {
        public string _id;
        public string _name;
        public string _description;
        public string _param1;
        public string _param2;
        public int _level;
        public float _delay;
        public int _spreadcount;

        /// <summary>
        /// Column count; it matches the cases 0 to 7 in GetStringDataByIndex, so callers can loop
        /// from 0 to Length - 1.
        /// </summary>
        public int Length
        {
            get { return 8; }
        }

        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }

        /// <summary>
        /// Index order follows the constructor parameters; any index outside 0 to 7, negatives
        /// included, falls through the switch and returns an empty string.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            var dataResult = string.Empty;
            switch (index)
            {
                case 0:
                    dataResult = _id.ToString();
                    break;
                case 1:
                    dataResult = _name.ToString();
                    break;
                case 2:
                    dataResult = _description.ToString();
                    break;
                case 3:
                    dataResult = _param1.ToString();
                    break;
                case 4:
                    dataResult = _param2.ToString();
                    break;
                case 5:
                    dataResult = _level.ToString();
                    break;
                case 6:
                    // Formatted with the current culture, so 1.5 comes back as "1,5" where the
                    // comma is the decimal separator.
                    dataResult = _delay.ToString();
                    break;
                case 7:
                    dataResult = _spreadcount.ToString();
                    break;
            }
            return dataResult;
        }

        /// <summary>
        /// Lower-casing colID makes the match case-insensitive, so "SpreadCount" finds
        /// _spreadcount; an unknown name returns an empty string, and a null colID throws on
        /// ToLower.
        /// </summary>
        public string GetStringData(string colID)
        {
            var dataResult = string.Empty;
            switch (colID.ToLower())
            {
                case "id":
                    dataResult = _id.ToString();
                    break;
                case "name":
                    dataResult = _name.ToString();
                    break;
                case "description":
                    dataResult = _description.ToString();
                    break;
                case "param1":
                    dataResult = _param1.ToString();
                    break;
                case "param2":
                    dataResult = _param2.ToString();
                    break;
                case "level":
                    dataResult = _level.ToString();
                    break;
                case "delay":
                    dataResult = _delay.ToString();
                    break;
                case "spreadcount":
                    dataResult = _spreadcount.ToString();
                    break;
            }
            return dataResult;
        }

        public MFSkillSpreadGoldRow(
                        string __id,
                        string __name,
                        string __description,
                        string __param1,
                        string __param2,
                        string __level,
                        string __delay,
                        string __spreadcount)
        {
            // Each of these five arguments must be non-null, since Trim is called on it directly.
            this._id = __id.Trim();
            this._name = __name.Trim();
            this._description = __description.Trim();
            this._param1 = __param1.Trim();
            this._param2 = __param2.Trim();
            // TryParse accepts surrounding whitespace itself, so the numeric columns need no Trim;
            // "7" gives 7, while "abc" or "" logs an error and _level stays 0.
            int value0 = 0;
            if (int.TryParse(__level, out value0))
            {
                this._level = value0;
            }
            else
            {
                Debug.LogError("Failed To Convert level string: " + __level + " to int");
            }
            float value1 = 0.0f;
            // Parsed with the current culture; on failure _delay keeps its default of 0.
            if (float.TryParse(__delay, out value1))
            {
                this._delay = value1;
            }
            else
            {
                Debug.LogError("Failed To Convert delay string: " + __delay + " to float");
            }
            int value2 = 0;
            // Same rule as level: a non-integer such as "2.5" fails, is logged, and _spreadcount
            // stays 0.
            if (int.TryParse(__spreadcount, out value2))
            {
                this._spreadcount = value2;
            }
            else
            {
                Debug.LogError("Failed To Convert spreadcount string: " + __spreadcount + " to int");
            }
        }

        /// <summary>
        /// Builds "{id : x} {name : y} ..." with one brace pair per column, each followed by a
        /// space, so the result ends in a trailing space.
        /// </summary>
        public override string ToString()
        {
            string dataResult = string.Empty;
            dataResult += "{id : " + _id.ToString() + "} ";
            dataResult += "{name : " + _name.ToString() + "} ";
            dataResult += "{description : " + _description.ToString() + "} ";
            dataResult += "{param1 : " + _param1.ToString() + "} ";
            dataResult += "{param2 : " + _param2.ToString() + "} ";
            dataResult += "{level : " + _level.ToString() + "} ";
            dataResult += "{delay : " + _delay.ToString() + "} ";
            dataResult += "{spreadcount : " + _spreadcount.ToString() + "} ";
            return dataResult;
        }

    }
}

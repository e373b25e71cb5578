/*
 * Holds one row of skill data with seven columns, five text and two numeric, and reads it back as
 * text by position or by column name. The constructor trims the text values and parses level as
 * int and delay as float. A failed parse is logged through Debug.LogError and the field keeps
 * zero. Length, the index switch, the name switch and ToString all list the same seven fields, so
 * a new column must be added to each.
 */
namespace GoogleFu
{
    using UnityEngine;
    using System;
    [System.Serializable]
    public class MFSkillSummonUnitRow : IGoogleFuRow
    {
        public string _id;
        public string _name;
        public string _description;
        public string _param1;
        public string _param2;
        public int _level;
        public float _delay;

        /// <summary>
        /// Matches the cases 0 to 6 in GetStringDataByIndex.
        /// </summary>
        public int Length
        {
            get { return 7; }
        }

        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }

        /// <summary>
        /// Positions follow the constructor parameter order; an index of 7 or more, or below 0,
        /// matches no case and yields an empty string.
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
                    // Uses current-culture formatting, so the decimal separator depends on the
                    // running machine.
                    dataResult = _delay.ToString();
                    break;
            }
            return dataResult;
        }

        /// <summary>
        /// colID is lower-cased first, so "Delay" and "DELAY" both match; an unrecognised name
        /// returns an empty string, and a null colID throws on ToLower.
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
            }
            return dataResult;
        }

        public MFSkillSummonUnitRow(
                        string __id,
                        string __name,
                        string __description,
                        string __param1,
                        string __param2,
                        string __level,
                        string __delay)
        {
            // Trim is called on each text argument, so none of the five may be null.
            this._id = __id.Trim();
            this._name = __name.Trim();
            this._description = __description.Trim();
            this._param1 = __param1.Trim();
            this._param2 = __param2.Trim();
            // "3" or " 3 " parses to 3; anything else, such as "three", is logged and _level
            // remains 0.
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
            // With a culture that uses '.' for decimals, "0.25" gives 0.25; an unparsable value
            // such as "fast" is logged and _delay remains 0.
            if (float.TryParse(__delay, out value1))
            {
                this._delay = value1;
            }
            else
            {
                Debug.LogError("Failed To Convert delay string: " + __delay + " to float");
            }
        }

        /// <summary>
        /// Produces "{id : x} {name : y} ..." for all seven columns in index order, each pair
        /// followed by a space.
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
            return dataResult;
        }

    }
}

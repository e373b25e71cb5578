/*
 * Holds one row of a mission list table as typed values. The constructor turns six text cells into
 * a string id and five integers, logging a Unity error for any cell that is not a whole number.
 * The row is then read back as text, either by column position through the indexer or
 * GetStringDataByIndex, or by column name through GetStringData. Length gives the column count
 * that both lookups cover.
 */
namespace GoogleFu
{
    [System.SerializableAttribute]
    public class MFMissionListRow : IGoogleFuRow
    {
        public System.String _id;

        public System.Int32 _missiontype;

        public System.Int32 _missinlevel;

        public System.Int32 _count;

        public System.Int32 _rewardpricetype;

        public System.Int32 _rewardpriceamount;

        public MFMissionListRow(System.String __id, System.String __missiontype, System.String __missinlevel, System.String __count, System.String __rewardpricetype, System.String __rewardpriceamount)
        {
            // Trim is called on the argument directly, so a null id throws NullReferenceException
            // before any numeric cell is parsed.
            _id = __id.Trim();
            System.Int32 int__missiontype;
            // TryParse allows a sign and surrounding whitespace but no decimal point or thousands
            // separator. Input such as "12.5", null, or a value above 2147483647 fails, is logged,
            // and leaves the field at its default 0, so a bad cell never makes construction throw.
            if (System.Int32.TryParse(__missiontype, out int__missiontype))
            {
                this._missiontype = int__missiontype;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert missiontype string: " + __missiontype + " to int");
            }
            System.Int32 int__missinlevel;
            if (System.Int32.TryParse(__missinlevel, out int__missinlevel))
            {
                this._missinlevel = int__missinlevel;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert missinlevel string: " + __missinlevel + " to int");
            }
            System.Int32 int__count;
            if (System.Int32.TryParse(__count, out int__count))
            {
                this._count = int__count;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert count string: " + __count + " to int");
            }
            System.Int32 int__rewardpricetype;
            if (System.Int32.TryParse(__rewardpricetype, out int__rewardpricetype))
            {
                this._rewardpricetype = int__rewardpricetype;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert rewardpricetype string: " + __rewardpricetype + " to int");
            }
            System.Int32 int__rewardpriceamount;
            if (System.Int32.TryParse(__rewardpriceamount, out int__rewardpriceamount))
            {
                this._rewardpriceamount = int__rewardpriceamount;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert rewardpriceamount string: " + __rewardpriceamount + " to int");
            }
        }

        /// <summary>
        /// Fixed at 6 to match cases 0 through 5 below, so adding a column means changing this,
        /// both switches and ToString together.
        /// </summary>
        public System.Int32 Length
        {
            get
            {
                return 6;
            }
        }

        public System.String this[System.Int32 i]
        {
            get
            {
                // Delegates to GetStringDataByIndex, so an out-of-range index returns the empty
                // string instead of throwing.
                return GetStringDataByIndex(i);
            }
        }

        public System.String GetStringDataByIndex(System.Int32 index)
        {
            System.String rtn = string.Empty;
            // Any index outside 0 to 5 matches no case and returns the initial empty string.
            switch (index)
            {
                case 0:
                    rtn = _id.ToString();
                    break;
                case 1:
                    rtn = _missiontype.ToString();
                    break;
                case 2:
                    rtn = _missinlevel.ToString();
                    break;
                case 3:
                    rtn = _count.ToString();
                    break;
                case 4:
                    rtn = _rewardpricetype.ToString();
                    break;
                case 5:
                    rtn = _rewardpriceamount.ToString();
                    break;
            }
            return rtn;
        }

        public System.String GetStringData(System.String colID)
        {
            System.String rtn = string.Empty;
            // Lowering the name makes the lookup case-insensitive, so "RewardPriceType" matches.
            // Any other spelling returns the empty string, and a null colID throws
            // NullReferenceException.
            switch (colID.ToLower())
            {
                case "id":
                    rtn = _id.ToString();
                    break;
                case "missiontype":
                    rtn = _missiontype.ToString();
                    break;
                case "missinlevel":
                    rtn = _missinlevel.ToString();
                    break;
                case "count":
                    rtn = _count.ToString();
                    break;
                case "rewardpricetype":
                    rtn = _rewardpricetype.ToString();
                    break;
                case "rewardpriceamount":
                    rtn = _rewardpriceamount.ToString();
                    break;
            }
            return rtn;
        }

        public override System.String ToString()
        {
            System.String rtn = string.Empty;
            // With id "m1" and all numbers 0, the result starts "{id : m1} {missiontype : 0} " and
            // ends with a space after the last brace.
            rtn += "{id : " + _id.ToString() + "} ";
            rtn += "{missiontype : " + _missiontype.ToString() + "} ";
            rtn += "{missinlevel : " + _missinlevel.ToString() + "} ";
            rtn += "{count : " + _count.ToString() + "} ";
            rtn += "{rewardpricetype : " + _rewardpricetype.ToString() + "} ";
            rtn += "{rewardpriceamount : " + _rewardpriceamount.ToString() + "} ";
            return rtn;
        }
    }
}

using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> One level of the COIN_BOOSTER skill (SkillCoinBooster): player skill: the coin status lasts _duration seconds. </summary>
	[System.Serializable]
	public class MFSkillCoinBoosterRow : IGoogleFuRow
	{
		public string _id;
		public string _name;
		public string _description;
		public string _param1;
		public string _param2;
		public int _level;
		public float _delay;
		public float _duration;

		/// <summary> Every cell as text; a list cell holds one entry a line. </summary>
		public MFSkillCoinBoosterRow(string __id, string __name, string __description, string __param1, string __param2, string __level, string __delay, string __duration)
		{
			_id = __id.Trim();
			_name = __name.Trim();
			_description = __description.Trim();
			_param1 = __param1.Trim();
			_param2 = __param2.Trim();
			if (!int.TryParse(__level, out _level))
				Debug.LogError("Failed To Convert level string: " + __level + " to int");
			if (!float.TryParse(__delay, out _delay))
				Debug.LogError("Failed To Convert delay string: " + __delay + " to float");
			if (!float.TryParse(__duration, out _duration))
				Debug.LogError("Failed To Convert duration string: " + __duration + " to float");
		}

		public string GetStringData(string colID)
		{
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "name": return _name;
			case "description": return _description;
			case "param1": return _param1;
			case "param2": return _param2;
			case "level": return _level.ToString();
			case "delay": return _delay.ToString();
			case "duration": return _duration.ToString();
			}
			return string.Empty;
		}
	}
}

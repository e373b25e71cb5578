using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> One level of the GLOBAL_HEAL skill (SkillGlobalHeal): player skill: heals every friend by _healvalue percent of max HP. </summary>
	[System.Serializable]
	public class MFSkillGlobalHealRow : IGoogleFuRow
	{
		public string _id;
		public string _name;
		public string _description;
		public string _param1;
		public string _param2;
		public int _level;
		public float _delay;
		public float _healvalue;

		/// <summary> Every cell as text; a list cell holds one entry a line. </summary>
		public MFSkillGlobalHealRow(string __id, string __name, string __description, string __param1, string __param2, string __level, string __delay, string __healvalue)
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
			if (!float.TryParse(__healvalue, out _healvalue))
				Debug.LogError("Failed To Convert healvalue string: " + __healvalue + " to float");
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
			case "healvalue": return _healvalue.ToString();
			}
			return string.Empty;
		}
	}
}

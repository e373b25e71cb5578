using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary> The CAPTURE skill (SkillCapture), one row a level: ids LV_1..LV_5, found by _level or by "LV_" + level. </summary>
	public sealed class MFSkillCapture : IGoogleFuDB
	{
		public List<MFSkillCaptureRow> Rows = new List<MFSkillCaptureRow>();
		public static MFSkillCapture Instance { get { return instance; } }
		static readonly MFSkillCapture instance = new MFSkillCapture();

		private MFSkillCapture()
		{
			// id, name, description, param1, param2, level, delay, delayatonce, stunduration, maxcapturecount
			Rows.Add(new MFSkillCaptureRow("LV_1", "Capture", "Grabs up to {0} foes and stuns them for {1} seconds.", "1", "2", "1", "20", "0.5", "2", "1"));
			Rows.Add(new MFSkillCaptureRow("LV_2", "Capture", "Grabs up to {0} foes and stuns them for {1} seconds.", "2", "2.5", "2", "20", "0.5", "2.5", "2"));
			Rows.Add(new MFSkillCaptureRow("LV_3", "Capture", "Grabs up to {0} foes and stuns them for {1} seconds.", "3", "3", "3", "20", "0.5", "3", "3"));
			Rows.Add(new MFSkillCaptureRow("LV_4", "Capture", "Grabs up to {0} foes and stuns them for {1} seconds.", "4", "3.5", "4", "20", "0.5", "3.5", "4"));
			Rows.Add(new MFSkillCaptureRow("LV_5", "Capture", "Grabs up to {0} foes and stuns them for {1} seconds.", "5", "4", "5", "20", "0.5", "4", "5"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFSkillCaptureRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}

/*
 * Skill that slows the stage for a set time. It lowers the time scale by the row's _addtimescale,
 * shows a guide message, waits Row._duration seconds and then resets the scale. IsRestored tracks
 * whether that reset is still pending, for OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillSlowTime : SkillBase 
{
	GoogleFu.MFSkillTimeSlowRow Row;

	bool IsRestored = true;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillTimeSlow))
			return false;

		Row = (db as MFSkillTimeSlow).Rows.Find(e => e._level == skill_level);

		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		// The sign is forced negative, so the row slows the stage whether its value is stored as
		// 0.3 or -0.3.
		StageManager.instance.AddTimeScale(-Mathf.Abs(Row._addtimescale));
		IsRestored = false;
		var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
		if(ui != null)
		{
			// The message is filled in with the level and _param1 and stays up for the same
			// duration as the effect.
			ui.AddGuideMessage(MFUtil.Translation("GUIDE_SLOW", new string[] { Row._level.ToString(), Row._param1 }), Row._duration, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
		}
		yield return new WaitForSeconds(Row._duration);
		StageManager.instance.ResetTimeScale();
		IsRestored = true;
	}

	/// <summary>
	/// Restores the time scale if the object is destroyed mid-effect, before the coroutine can
	/// reset it; otherwise the scale is left alone.
	/// </summary>
	void OnDestroy()
	{
		if(IsRestored == false && StageManager.instance != null)
			StageManager.instance.ResetTimeScale();
	}
}

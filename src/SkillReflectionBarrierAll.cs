/*
 * After one frame, attaches a reflection barrier skill at this skill's level to every living unit
 * on the owner's team. If the single-barrier table has a row at the same level, it then shows a
 * 3-second guide message on the main UI with that level and duration.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SkillReflectionBarrierAll : SkillBase
{
	private MFSkillReflectionBarrierAllRow Row;

	public override string _skillName
	{
		get
		{
			return Row._name;
		}
	}

	protected override float _skillDelay
	{
		get
		{
			return Row._delay;
		}
	}

	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillReflectionBarrierAll))
		{
			return false;
		}
		Row = (db as MFSkillReflectionBarrierAll).Rows.Find((MFSkillReflectionBarrierAllRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		yield return 0;
		// The team is gathered only after the one-frame wait above.
		List<UnitBase> friends = UnitManager.instance.UnitList.Where((UnitBase e) => e.Team == Owner.Team && !e.IsDead).ToList();
		foreach (UnitBase unit in friends)
		{
			if (unit == null)
			{
				continue;
			}
			// Each unit is cast to Unit so that AttachInstanceSkillComponent can be called on it.
			Unit u = unit as Unit;
			u.AttachInstanceSkillComponent(MFDefine.SKILLS.REFLECTION_BARRIER.ToString(), Row._level);
		}
		// The duration shown comes from the single-barrier table, matched by level; if there is no
		// match, no message appears.
		MFSkillReflectionBarrierRow row = MFSkillReflectionBarrier.Instance.Rows.Find((MFSkillReflectionBarrierRow e) => e._level == Row._level);
		if (row != null)
		{
			UIContentMain ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
			if (ui != null)
			{
				// The duration is formatted with N0, so 4.6 shows as 5.
				ui.AddGuideMessage(MFUtil.Translation("GUIDE_REFLECTION_BARRIER_ALL", row._level.ToString(), row._duration.ToString("N0")), 3f, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);
			}
		}
	}
}

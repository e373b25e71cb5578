/*
 * Hides the owner for the row's duration by adding the HIDE status, raising its critical percent
 * and setting alpha to 0.5. All three are undone once the wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillHide : SkillBase
{
	private MFSkillHideRow Row;

	private int remain_reflect_count;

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
		if (!(db is MFSkillHide))
		{
			return false;
		}
		Row = (db as MFSkillHide).Rows.Find((MFSkillHideRow e) => e._level == skill_level);
		return Row != null;
	}

	private bool IsExistReflectionBarrierComp()
	{
		return base.gameObject.GetComponent<SkillReflectionBarrier>() != null;
	}

	private void OnReflected()
	{
		remain_reflect_count--;
	}

	protected override IEnumerator OnExecute()
	{
		Owner.AddUnitStatus(UnitBase.STATUS.HIDE);
		Owner.AddCriticalPercent += Row._addcriticalpercent;
		Owner.SetAlpha(0.5f);
		float elapsed = 0f;
		// Waits in whole seconds, so a duration of 2.5 runs three one-second steps (elapsed 0, 1
		// and 2 are all below 2.5) and lasts 3 s.
		while (elapsed < Row._duration)
		{
			yield return new WaitForSeconds(1f);
			elapsed += 1f;
		}
		// Subtracts the same row value that was added, which leaves any other critical bonus
		// applied in the meantime in place.
		Owner.AddCriticalPercent -= Row._addcriticalpercent;
		Owner.RemoveUnitState(UnitBase.STATUS.HIDE);
		Owner.SetAlpha(1f);
	}
}

/*
 * Gives the owner the IGNORE_DAMAGE status for a while and shows a barrier effect parented to this
 * component's transform. The effect is created hidden in OnInitialized and destroyed together with
 * this component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillIgnoreDamage : SkillBase
{
	private GameObject BarrierGameObject;

	private MFSkillIgnoreBarrierRow Row;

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

	/// <summary>
	/// The barrier is a separate instantiated object, so it is destroyed explicitly when this
	/// component goes away.
	/// </summary>
	private void OnDestroy()
	{
		if (BarrierGameObject != null)
		{
			UnityEngine.Object.Destroy(BarrierGameObject);
		}
	}

	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		BarrierGameObject = ResourceLoader.QuickInstantiate("Effect/Old/fx_ignore_barrier");
		BarrierGameObject.transform.parent = base.transform;
		BarrierGameObject.transform.localPosition = Vector3.zero;
		BarrierGameObject.transform.localScale = Vector3.one;
		// It is created inactive so that it is visible only while the skill runs.
		BarrierGameObject.SetActive(false);
		if (!(db is MFSkillIgnoreBarrier))
		{
			return false;
		}
		Row = (db as MFSkillIgnoreBarrier).Rows.Find((MFSkillIgnoreBarrierRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		SoundManager.PlayGuardBarrierSnd();
		Owner.AddUnitStatus(UnitBase.STATUS.IGNORE_DAMAGE);
		BarrierGameObject.SetActive(true);
		// Friendly owners keep the full duration and all others get half: a 6 s row gives 6 s or 3
		// s.
		yield return new WaitForSeconds(Row._duration * ((Owner.Team == MFDefine.TEAM.FRIEND) ? 1f : 0.5f));
		Owner.RemoveUnitState(UnitBase.STATUS.IGNORE_DAMAGE);
		BarrierGameObject.SetActive(false);
	}
}

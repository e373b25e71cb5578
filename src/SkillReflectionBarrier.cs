/*
 * Gives the owner the REFLECTION_BARRIER status for a while and shows a barrier effect that is
 * created hidden under this component and destroyed with it. A static timestamp shared by all
 * instances limits how often the guard sound plays, so barriers raised together play it once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

public class SkillReflectionBarrier : SkillBase
{
	private GameObject BarrierGameObject;

	private MFSkillReflectionBarrierRow Row;

	/// <summary>
	/// This value is static, so the sound throttle applies across every barrier instance rather
	/// than per owner.
	/// </summary>
	private static float LastSndTime = 0;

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
		BarrierGameObject = ResourceLoader.QuickInstantiate("Effect/Old/fx_reflection_barrier");
		BarrierGameObject.transform.parent = base.transform;
		BarrierGameObject.transform.localPosition = Vector3.zero;
		BarrierGameObject.transform.localScale = Vector3.one;
		BarrierGameObject.SetActive(false);
		if (!(db is MFSkillReflectionBarrier))
		{
			return false;
		}
		Row = (db as MFSkillReflectionBarrier).Rows.Find((MFSkillReflectionBarrierRow e) => e._level == skill_level);
		return Row != null;
	}

	private void OnDestroy()
	{
		if (BarrierGameObject != null)
		{
			UnityEngine.Object.Destroy(BarrierGameObject);
		}
	}

	protected override IEnumerator OnExecute()
	{
		// At most one sound per 0.2 s across all casters: barriers at t = 1.00 and 1.15 play once,
		// and a third at 1.25 plays again.
		if (Time.time - LastSndTime > 0.2f)
		{
			SoundManager.PlayGuardBarrierSnd();
			LastSndTime = Time.time;
		}
		Owner.AddUnitStatus(UnitBase.STATUS.REFLECTION_BARRIER);
		BarrierGameObject.SetActive(true);
		// Non-friend owners hold the barrier half as long: a 4 s row gives 4 s for friends and 2 s
		// otherwise.
		yield return new WaitForSeconds(Row._duration * ((Owner.Team == MFDefine.TEAM.FRIEND) ? 1f : 0.5f));
		Owner.RemoveUnitState(UnitBase.STATUS.REFLECTION_BARRIER);
		BarrierGameObject.SetActive(false);
	}
}

/*
 * Skill that arms a one-time revive. It marks the owner REVIVE and polls every 0.2 s while the
 * owner lives. If the owner dies before Row._duration runs out, it waits, shows the text and
 * effect, flags ReviveNow and restores part of MaxHP; either way the status is cleared at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

public class SkillRevive : SkillBase
{
	GoogleFu.MFSkillReviveRow Row;

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
	{
		if (!(db is MFSkillRevive))
			return false;

		Row = (db as MFSkillRevive).Rows.Find(e => e._level == skill_level);
		if (Row == null)
			return false;

		return true;
	}

	protected override IEnumerator OnExecute()
	{
		SoundManager.PlayGuardBarrierSnd();
		Owner.AddUnitStatus(UnitBase.STATUS.REVIVE);

		float elapsed = 0;
		while (Owner.IsDead == false)
		{
			yield return new WaitForSeconds(0.2f);
			// Time is counted in 0.2 steps, so a duration of 5 allows 25 polls. An owner already
			// dead at the start goes straight to the revive.
			elapsed += 0.2f;

			if (elapsed >= Row._duration)
				break;
		}

		if (elapsed < Row._duration)
		{
			yield return new WaitForSeconds(1);
			ShowSkillText();

			var fx = Instantiate(Resources.Load("Effect/Old/fx_revive")) as GameObject;
			fx.transform.parent = transform;
			fx.transform.localPosition = Vector3.zero;
			fx.transform.localScale = Vector3.one;
			yield return new WaitForSeconds(1);

			Owner.ReviveNow = true;
			// For example, _restorepercent 30 with MaxHP 200 adds 60 HP.
			Owner.HP = Owner.HP + (Owner.MaxHP * Row._restorepercent * 0.01f);

		}

		Owner.RemoveUnitState(UnitBase.STATUS.REVIVE);
	}

}

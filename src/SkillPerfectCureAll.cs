/*
 * Heals the owner's team through a group-heal emitter. After waiting for any non-copy teammate, it
 * sorts the list by HPRatio and fires Row._firecount perfect-cure shots at it. The emitter is
 * built in OnInitialized, which has to run before OnExecute.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SkillPerfectCureAll : SkillBase
{
	private MFSkillPerfectCureAllRow Row;

	private MFProjectileRow HealProjectileRow;

	private GroupHealEmitter HealEmitter;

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
		IsShowSkillText = false;
		HealProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.HEAL);
		HealEmitter = (Owner.CreateEmitterComponent(HealProjectileRow) as GroupHealEmitter);
		HealEmitter.IsEnableUpdate = false;
		if (!(db is MFSkillPerfectCureAll))
		{
			return false;
		}
		Row = (db as MFSkillPerfectCureAll).Rows.Find((MFSkillPerfectCureAllRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		List<UnitBase> friends = null;
		while (friends == null || friends.Count == 0)
		{
			// Only nulls and copies are filtered out here; the owner and units marked dead stay in
			// the list.
			friends = UnitManager.instance.UnitList.Where((UnitBase e) => e != null && e.Team == Owner.Team && !e.IsCopy).ToList();
			if (friends.Count > 0)
			{
				break;
			}
			yield return new WaitForSeconds(0.25f);
		}
		ShowSkillText();
		// Orders the list by lowest HPRatio first: ratios 0.9, 0.2 and 0.5 become 0.2, 0.5, 0.9.
		friends = friends.OrderBy((UnitBase e) => e.HPRatio).ToList();
		HealEmitter.FireGroupBuff(Row._firecount, HealProjectileRow._firedelayatonce, MFDefine.SKILLS.PERFECT_CURE, Row._level, friends);
		yield return 0;
	}
}

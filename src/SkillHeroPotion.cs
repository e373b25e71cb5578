/*
 * Waits until the owner has at least one living, non-copy teammate other than itself. It then
 * fires one random-buff group shot at that whole list, limited to the regenerate skill at the
 * row's level. The emitter and its projectile row are built in OnInitialized, which therefore has
 * to run before OnExecute.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;
using UnityEngine;

public class SkillHeroPotion : SkillBase
{
	private MFSkillHeroPotionRow Row;

	private MFProjectileRow RandomBuffProjectileRow;

	private GroupHealEmitter BuffEmitter;

	/// <summary>
	/// This is the only buff the emitter can pick from, so with a single entry the choice is fixed.
	/// </summary>
	private MFDefine.SKILLS[] UsableSkill = new MFDefine.SKILLS[1]
	{
		MFDefine.SKILLS.REGENERATE
	};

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
		RandomBuffProjectileRow = MFProjectile.Instance.GetRow(MFProjectile.rowIds.RANDOM_BUFF);
		BuffEmitter = (Owner.CreateEmitterComponent(RandomBuffProjectileRow) as GroupHealEmitter);
		BuffEmitter.IsEnableUpdate = false;
		if (!(db is MFSkillHeroPotion))
		{
			return false;
		}
		Row = (db as MFSkillHeroPotion).Rows.Find((MFSkillHeroPotionRow e) => e._level == skill_level);
		return Row != null;
	}

	protected override IEnumerator OnExecute()
	{
		List<UnitBase> friends = null;
		while (friends == null || friends.Count == 0)
		{
			// The owner is excluded, so a caster with no teammates keeps polling every 0.25 s and
			// never fires.
			friends = UnitManager.instance.UnitList.Where((UnitBase e) => e != null && e.Team == Owner.Team && !e.IsDead && e != Owner && !e.IsCopy).ToList();
			if (friends.Count > 0)
			{
				break;
			}
			yield return new WaitForSeconds(0.25f);
		}
		ShowSkillText();
		// The list is not trimmed, so every matching teammate is passed along.
		BuffEmitter.FireGroupBuff(1, RandomBuffProjectileRow._firedelayatonce, UsableSkill, Row._level, friends);
		yield return 0;
	}
}

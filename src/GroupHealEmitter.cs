/*
 * Sends buff bullets at a list of friendly units, one bullet per unit, using either a fixed skill
 * or a skill drawn at random for each shot. Callers go through FireGroupBuff, which stores the
 * targets and skills and then runs Fire; the base timer loop also calls Fire, but that only fires
 * while TargetList holds units.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

/// <summary>
/// 버프 스킬이 적용된 미사일을 여러 우리편에 발사
/// </summary>
public class GroupHealEmitter : EmitterBase
{
  /// <summary>
  /// When this array is set, it takes precedence over InstantSkillType.
  /// </summary>
  MFDefine.SKILLS[] InstantSkillTypeArray = null;
  MFDefine.SKILLS InstantSkillType = MFDefine.SKILLS.INVALID;
  int BuffLevel = 1;

  List<UnitBase> TargetList = new List<UnitBase>();

  public void FireGroupBuff(int fire_count, float fire_delay, MFDefine.SKILLS[]  skill_type_array, int buff_level, List<UnitBase> unit_list)
  {
    InstantSkillTypeArray = skill_type_array;
    TargetList = unit_list;
    InstantSkillType = MFDefine.SKILLS.INVALID;
    BuffLevel = buff_level;
    StartCoroutine(Fire(fire_count, fire_delay));
  }

  public void FireGroupBuff(int fire_count, float fire_delay, MFDefine.SKILLS skill_type, int buff_level, List<UnitBase> unit_list)
  {
    // The single-skill form rejects an empty list or INVALID before it stores anything.
    if (unit_list.Count == 0)
    {
      Debug.LogError("TargetList is zero : " + Owner.name);
      return;
    }

    if (skill_type == MFDefine.SKILLS.INVALID)
    {
      Debug.LogError("SkillType is invalid.");
      return;
    }

    TargetList = unit_list;
    InstantSkillType = skill_type;
    InstantSkillTypeArray = null;
    BuffLevel = buff_level;
    StartCoroutine(Fire(fire_count, fire_delay));

  }

  protected override IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce)
  {
    // Each volley keeps its own list, so a later FireGroupBuff does not change or clear it.
    List<UnitBase> target_list = TargetList;
    if (target_list.Count > 0)
    {
      // At most one bullet per target; for example, 5 shots with 3 targets fire 3.
      if (fireCountAtOnce > target_list.Count)
        fireCountAtOnce = target_list.Count;

      int index = 0;
      int remain_count_at_once = fireCountAtOnce;

      while (remain_count_at_once > 0)
      {
        if (InstantSkillTypeArray == null && InstantSkillType == MFDefine.SKILLS.INVALID)
        {
          Debug.LogError("invalid skill type");
          break;
        }

        MFDefine.SKILLS skill_type = MFDefine.SKILLS.INVALID;
        if (InstantSkillTypeArray == null)
        {
          skill_type = InstantSkillType;
        }
        else
        {
          // A new skill is drawn for each bullet, so one volley can mix buffs.
          skill_type = InstantSkillTypeArray[UnityEngine.Random.Range(0, InstantSkillTypeArray.Length)];
        }

        while (Owner == null || Owner.IsDead)
          yield return new WaitForSeconds(0.25f);

        if (remain_count_at_once <= 0)
          break;

        // Bullets spawn at the emitter's own transform, not at FireSockets.
        Transform socket_tf = this.transform;
        BulletBase bullet = InstantiateBullet(socket_tf);

        // Targets are taken in list order, starting at index 0.
        bullet.SetOpponent(target_list[index++]);

        // Without IBuffBullet, the bullet still flies but carries no skill or level.
        if (false == (bullet is IBuffBullet))
        {
          Debug.LogError(Owner.name + " Bullet does not implement IBuffBullet.");
        }
        else
        {
          IBuffBullet buff_bullet = bullet as IBuffBullet;
          buff_bullet.InstantSkillType = skill_type;
          buff_bullet.BuffLevel = BuffLevel;
        }

        remain_count_at_once--;

        yield return new WaitForSeconds(fireDelayAtOnce);
      }
    }

    target_list.Clear();
  }
}

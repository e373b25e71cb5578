/*
 * Runs the mix and gamble tutorials by reacting to game events. Start subscribes to state changes,
 * unit spawns and unit mixes, so the managers it uses must already be set up by then. Completed
 * tutorials live in the player's saved CheckedTutorials; touch guides are tracked here until the
 * first mix clears them.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// 튜토리얼 매니저.
/// 클리어된 튜토리얼 정보와 각 튜토리얼을 시작하는 트리거가 있음.
/// </summary>
public class TutorialManager : MonoBehaviour
{
  public static TutorialManager instance;
  /// <summary>
  /// Guide objects created for the mix hint, destroyed together by ClearTouchGuide.
  /// </summary>
  List<GameObject> TouchGuide = new List<GameObject>();

  void Awake()
  {
    instance = this;
  }

  void Start()
  {
    GameManager.instance.AddEventOnChangedState(OnChangedState);
    UnitManager.instance.AddEventOnUnitSpawned(OnUnitSpawned);
    UnitManager.instance.AddEventOnUnitMixed(OnMixedUnit);
  }

  void ClearTouchGuide()
  {
    for (int i = 0; i < TouchGuide.Count; ++i)
    {
      if (TouchGuide[i] != null)
        Destroy(TouchGuide[i]);
    }
    TouchGuide.Clear();
  }

  void OnUnitSpawned(UnitBase unit)
  {
    // The hint applies only to friendly units at grade 0.
    if (unit == null || unit.Team != MFDefine.TEAM.FRIEND)
      return;

    if (unit.GradeLevel != 0)
      return;

    // Skipped once the mix tutorial is done, or when Coin is below 10.
    if (IsTutorialChecked(MFDefine.TUTORIAL_TYPE.ENABLE_MIX) || PlayerManager.Coin < 10)
      return;

    List<UnitBase> unit_list = UnitManager.instance.UnitList.Where(e => e.OrgID == unit.OrgID && !e.IsDead).ToList();
    // Guides appear only when at least two living units share the same OrgID.
    if (unit_list.Count >= 2)
    {
      for (int i = 0; i < unit_list.Count; ++i)
      {
        UnitBase target_unit = unit_list[i];
        TouchGuide.Add(MFUtil.ShowMixTouchGuide(target_unit.gameObject));
      }
    }
  }

  void OnMixedUnit(UnitBase unit)
  {
    if (IsTutorialChecked(MFDefine.TUTORIAL_TYPE.ENABLE_MIX))
      return;

    // The first mix marks the tutorial done and saves it, so the guide is not shown again.
    PlayerManager.PlayerAsset.CheckedTutorials.Add(MFDefine.TUTORIAL_TYPE.ENABLE_MIX);
    PlayerManager.instance.SaveClient(false);
    ClearTouchGuide();
  }

  void OnChangedState(GameManager.GAME_STATE state)
  {
    switch (state)
    {
      // 배틀 모드 진입, READY_FOR_BATTLE
      case GameManager.GAME_STATE.READY_FOR_BATTLE:
        // The gamble tutorial UI opens on each READY_FOR_BATTLE state until that tutorial is
        // checked.
        if (IsTutorialChecked(MFDefine.TUTORIAL_TYPE.GAMBLE) == false)
        {
          UIContentTutorial ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.TUTORIAL) as UIContentTutorial;
          ui.Open();
        }
        break;
    }
  }

  bool IsTutorialChecked(MFDefine.TUTORIAL_TYPE type)
  {
    return PlayerManager.PlayerAsset.CheckedTutorials.Contains(type);
  }
}

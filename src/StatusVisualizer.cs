/// <summary>
/// 유닛이 가진 상태를 눈으로 확인하기 위해 유닛에 부착되는 visualizer
/// 
/// -------------
/// 메모리 아낄려고 오브젝트 풀을 가지고 있으려다보니 복잡해졌지만
/// 심플하게 생각하면 됨.
/// 상태 이미지를 순회하면서 그 유닛이해당 상태인지를 체크해서 상태에 맞는 이미지를 표시한다.
/// 죽었으면 다른처리는 무시하고 dead 이미지만 보여준다.
/// </summary>
using System;
using System.Collections.Generic;
using UnityEngine;

public class StatusVisualizer : MonoBehaviour
{
    [Serializable]
    public class StatusElement
    {
        public UnitBase.STATUS Status;
        public GameObject StatusObject;
    }

    public List<StatusElement> StatusElementList = new List<StatusElement>();

    private UnitBase Owner;

    private int EnumLength;
    private int CurrentIndex;
    /// <summary>
    /// Last seen value of the shared UIManager.StatusIndex; each time it changes, every visualizer
    /// steps to its next status image in the same frame.
    /// </summary>
    private uint StatusIndex;

    public void Initialize(UnitBase owner)
    {
        Owner = owner;
        // Parenting and then resetting the local transform puts a reused pooled object on the
        // owner's origin at unit scale.
        transform.parent = Owner.transform;

        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
        transform.localScale = Vector3.one;

        EnumLength = Enum.GetNames(typeof(UnitBase.STATUS)).Length - 2;
        
        // Hiding everything first means only the status chosen by CheckNextState is shown after
        // setup.
        HideAllState();
        CheckNextState();
    }

    public void Remove()
    {
        transform.parent = null;
        // With Owner cleared, CheckNextState returns early while the object waits in the cache.
        Owner = null;

        ResourceLoader.RemoveAsCaching(gameObject); // 캐쉬에 보관해둔다.
    }
    private void HideAllState()
    {
        StatusElementList.ForEach(e => { e.StatusObject.SetActive(false); });
    }

    private void CheckNextState()
    {
        if (null == Owner)
            return;

		if (Owner.IsDead)
        {
            HideAllState();

            StatusElement element = StatusElementList.Find(e => UnitBase.STATUS.DEAD == e.Status);
            if (null != element)
                element.StatusObject.SetActive(true);
            return;
        }

        // The start point moves one slot each step, so an owner with several statuses cycles
        // through their images.
        ++CurrentIndex;
        if (CurrentIndex >= StatusElementList.Count)
            CurrentIndex = 0;

        int index = CurrentIndex;
        bool isEnabled = false;
        // Visits each slot once, wrapping from CurrentIndex; the first slot whose status the owner
        // has is shown and becomes CurrentIndex, and all the others are hidden. Example: with 3
        // slots and CurrentIndex 2, the start wraps to 0; if slot 0 does not match and slot 1
        // does, slot 1 shows, slot 2 hides and CurrentIndex becomes 1. If no slot matches, all are
        // hidden.
        for (int i = 0; i < StatusElementList.Count; ++i)
        {
            if (index >= StatusElementList.Count)
                index = 0;

            StatusElement element = StatusElementList[index];
            if (null == element || null == element.StatusObject)
            {
                ++index;
                continue;
            }

            if( isEnabled )
            {
                element.StatusObject.SetActive(false);
                ++index;
                continue;
            }
            
            if (Owner.IsUnitState(element.Status))
            {
                isEnabled = true;
                CurrentIndex = index;
                element.StatusObject.SetActive(true);
            }
            else
            {
                element.StatusObject.SetActive(false);
            }

            ++index;
        }
    }

	private void LateUpdate()
	{
		// Checked in LateUpdate, so the change to the shared counter made during the frame is seen
		// in that same frame.
		if (StatusIndex != UIManager.StatusIndex)
		{
			StatusIndex = UIManager.StatusIndex;
			CheckNextState();
		}
	}
}

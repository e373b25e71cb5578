/*
 * Runs the game as a singleton that holds the state and touch selection. ChangeState records the
 * previous state and raises an event; OnStateChanged, one of its subscribers, releases grabbed
 * units on FAIL_STAGE. UpdateSlide handles input each frame. A press grabs a unit, spreads coins,
 * or sends "Aquire" to objects on layer 16. A quick tap opens unit info, and a long hold gathers
 * units of the same race. A release drops everything grabbed. A coroutine chain also shows a
 * random unit message every 15 to 30 seconds.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using static MFDefine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the most recently awakened instance wins.
	/// </summary>
	public static GameManager instance = null;

	public enum GAME_STATE
	{
		INVALID,
		DATA_LOAD,
		START_GAME,
		READY_FOR_BATTLE,
		BATTLE,
		SUCCESS_STAGE,
		FAIL_STAGE,
		LOAD_NEXT_STAGE,
		LOAD_BACKGROUND,
		RETRY,
		GIVEUP,
		SUCCESS_GAME,
		END_SUCCESS_GAME,
	};
	public delegate void EventOnStateChanged(GAME_STATE state);
	public event EventOnStateChanged CallbackOnChangedState;

	public GAME_STATE PrevGameState;
	public GAME_STATE GameState;
    public bool IsBattleMode;
	public static Transform ETCRoot;
    public static float TouchTime = 0f;
    bool IsLBtnDown = false;
    bool IsCheckedGroupSelect = false;
    bool IsCheckedOpenedUI = false;
    float RandomMessageDelay = 30f;
    Vector2 StartTouchPoint = Vector2.zero;

	
	/// <summary>
	/// True for BATTLE, LOAD_BACKGROUND, LOAD_NEXT_STAGE and SUCCESS_STAGE; Update copies it into
	/// IsBattleMode each frame.
	/// </summary>
	private bool m_IsBattleMode
	{
		get
		{
            return GameState == GAME_STATE.BATTLE ||  GameState == GAME_STATE.LOAD_BACKGROUND ||  GameState == GAME_STATE.LOAD_NEXT_STAGE ||  GameState == GAME_STATE.SUCCESS_STAGE;
        }
	}

    public string SpawnUnitID = string.Empty;

    List<UnitBase> SelectedUnitList = new List<UnitBase>();
    public UnitBase LastSelectedUnit;

	void Awake()
	{
        instance = this;
        // Needs a GameObject named ETCRoot in the scene; without one, reading transform from the
        // null result throws.
        ETCRoot = GameObject.Find("ETCRoot").transform;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }


	void Start()
	{
        StartRandomMessage();

        // ChangeState raises the event with no null check, so it needs a subscriber; this one is
        // present from Start on.
        AddEventOnChangedState(OnStateChanged);
	}

	public void AddEventOnChangedState( EventOnStateChanged Recv )
	{
		CallbackOnChangedState += Recv;
	}

	public void RemoveEventOnChangedState( EventOnStateChanged Recv )
	{
		CallbackOnChangedState -= Recv;
	}
	
	public void ChangeState( GAME_STATE next_state )
	{
		// A repeated state changes nothing: PrevGameState stays as it was and no callback runs.
		if( GameState == next_state )
		{
			return;
		}
		
		PrevGameState = GameState;
        GameState = next_state;
		
        CallbackOnChangedState(GameState);
    }

	void OnStateChanged( GAME_STATE state )
	{
		switch( state )
		{
		case GAME_STATE.FAIL_STAGE:
		{
			// Ungrabs and empties the selection, so a drag in progress ends when the stage fails.
			foreach (var unit in SelectedUnitList)
			{
				if (unit == null)
					continue;

				unit.SetGrab(false);
			}
			SelectedUnitList.Clear();
		}
		break;
		}
	}
    void StartRandomMessage()
    {
        // Waits a random 15 to 30 seconds per round. The coroutine ends in
        // OnFinishedRandomMessage, which calls back here, so the loop lasts as long as the
        // component does.
        RandomMessageDelay = Random.Range(15.0f, 30.0f);
        StartCoroutine(UpdateRandomMessage());
    }
    IEnumerator UpdateRandomMessage()
    {
        yield return new WaitForSeconds(RandomMessageDelay);
        // Only friendly units that are not the main unit, not dead, not stunned and not copies can
        // speak.
        List<UnitBase> randomMessageList = UnitManager.instance.UnitList.Where(e => (e.Team == TEAM.FRIEND && (!e.IsMainUnit) && (!e.IsDead) && (!e.IsStun) && (e.IsCopy == false))).ToList();
        if( randomMessageList.Count > 0)
        {
            var unit = randomMessageList[Random.Range(0, randomMessageList.Count)];
            (unit as Unit).ShowRandomMessage();
        }
       
        OnFinishedRandomMessage();

    }
    void OnFinishedRandomMessage()
    {
        StartRandomMessage();
    }
    void Update()
    {
        IsBattleMode = m_IsBattleMode;
        UpdateSlide();

    }
    
    /// <summary>
    /// Always clears the container first. It grabs nothing during FAIL_STAGE, or when the hero's
    /// coin booster is active and the touch is within 3 units of the main enemy. In that case it
    /// spreads 3 to 5 coins, since the integer Random.Range excludes 6. Otherwise it adds at most
    /// one unit picked within 1.2.
    /// </summary>
    bool GrabUnit(List<UnitBase> container)
    {
        container.Clear();
        if (GameManager.instance.GameState == GAME_STATE.FAIL_STAGE) return false;
        if (UnitManager.MainEnemy != null)
        {
            if (UnitManager.MainHero.IsUnitState(UnitBase.STATUS.COIN_BOOSTER))
            {

                float dist = Vector3.Distance(MFUtil.GetTouchPoint3D(), UnitManager.MainEnemy.transform.position);
                if (dist <= 3f)
                {
                    StageManager.instance.SpreadCoinReward(Random.Range(3, 6));
                    UnitManager.MainEnemy.StartScaleMotion(0.13f, 0.7f);
                    return false;
                }
            }
        }

        UnitBase hit = MFUtil.GetPickingUnitByTouchPoint(1.2f);
        if(hit != null) container.Add(hit);


        return container.Count > 0;
    }
    /// <summary>
    /// Counts a selection only while the button is held.
    /// </summary>
    public bool IsSingleUnitSelected
    {
        get { return IsLBtnDown && SelectedUnitList.Count == 1; }
    }
    public bool IsMultiUnitSelected
    {
        get { return IsLBtnDown && SelectedUnitList.Count > 1; }
    }
    public UnitBase SelectedUnit
    {
        get { if (IsSingleUnitSelected == false) return null; return SelectedUnitList[0]; }
    }
	/// <summary>
	/// Distance of the current touch point from the point where the press began.
	/// </summary>
	float MoveDistanceFromSelected { get{ return Vector2.Distance( MFUtil.GetTouchPoint(), StartTouchPoint); } }
    void UpdateSlide()
    {
        bool isGUIPicking = MFUtil.IsGUIPicking();
		// Press branch: runs only on the button-down frame while nothing is held.
		if( IsLBtnDown == false && Input.GetMouseButtonDown( 0 ) )
        {
            if (isGUIPicking == false)
            {
                if (GrabUnit(SelectedUnitList) == true)
                {
                    foreach (var grabItem in SelectedUnitList)
                    {
                        grabItem.SetGrab(true);
                    }
                }
                else
                {
					// for picking gameobject by script.
                    RaycastHit2D[] hits = Physics2D.CircleCastAll(MFUtil.GetTouchPoint3D(), 0.15f, Vector2.zero, Mathf.Infinity, 1 << 16);
                    // Zero direction makes the cast a circle overlap of radius 0.15 against layer
                    // 16 only. Each hit receives the "Aquire" message.
                    for(int i = 0;i < hits.Length; i ++)
                    {
                        hits[i].collider.gameObject.SendMessage("Aquire");
                    }
                }
                if (SelectedUnitList.Count == 0)
                {
                    UIManager.instance.CloseOpenedUI();
                }
                else if(SelectedUnitList.Count == 1)
                {
                    LastSelectedUnit = SelectedUnitList[0];
                }
            }
			
			{
				// Runs even for presses on the GUI, so the release branch always has a matching
				// press.
				IsLBtnDown = true;
				TouchTime = Time.time;
				IsCheckedGroupSelect = SelectedUnitList.Count > 1 ? true : false;
                IsCheckedOpenedUI = false;
				StartTouchPoint = MFUtil.GetTouchPoint();
			}
		}
        else if( IsLBtnDown == true && Input.GetMouseButtonUp( 0 ) )
        {
            if(isGUIPicking == false)
            {
                // A tap means less than 0.15 s and less than 15 of movement; for example, 0.1 s
                // and 5 counts. If unit info is open, the tap closes it; otherwise it opens info
                // for a single unit that is not a copy.
                if (Time.time - TouchTime < 0.15f && MoveDistanceFromSelected < 15f)
                {
                    if (UIManager.instance.IsUnitInfoUIActivated() == true)
                    {
                        UIManager.instance.CloseOpenedUI();
                    }
                    else if (SelectedUnitList.Count == 1)
                    {
                        if (!SelectedUnitList[0].IsCopy) 
                        {
                            UIManager.instance.CloseOpenedUI();
                            UIManager.instance.OpenUnitInfoUI(SelectedUnitList[0]);
                        }
                    }
                }
            }

            // Release always ungrabs and clears the selection, GUI or not.
            foreach (var unit in SelectedUnitList)
            {
                if (unit == null)
                    continue;

                unit.SetGrab(false);
            }
            SelectedUnitList.Clear();

            IsLBtnDown = false;
            IsCheckedGroupSelect = false;
			IsCheckedOpenedUI = false;
		}

		if( IsLBtnDown == true && IsCheckedGroupSelect == false )
		{
			// Moving 15 or more marks grouping as settled, so a drag cancels the long-press
			// grouping.
			IsCheckedGroupSelect = ( MoveDistanceFromSelected >= 15f ) ? true : false;
		}

		// Closes the open UI once per press when a single grabbed unit is dragged beyond 10.
		if( IsCheckedOpenedUI == false && IsLBtnDown == true && IsSingleUnitSelected == true && MoveDistanceFromSelected > 10f)
		{
			UIManager.instance.CloseOpenedUI();
			IsCheckedOpenedUI = true;
		}

        // Long press: held past 0.7 s without moving 15, on a single unit. It gathers same-race
        // units of that team, except dead or stunned ones and those whose copy flag differs. It
        // grabs them only if more than one remains; for example, the held unit plus two others
        // makes three.
        if (IsLBtnDown == true && (IsCheckedGroupSelect == false) && (Time.time - TouchTime > 0.7f) && IsSingleUnitSelected)
        {
            IsCheckedGroupSelect = true;
            var selected_unit = SelectedUnitList[0];
            var race_list = UnitManager.instance.GetUnitListByGemRaceType(selected_unit.RaceID, selected_unit.Team);
            race_list.RemoveAll(e => e.IsDead || e.IsStun || e.IsCopy != selected_unit.IsCopy);
            if (race_list.Count > 1)
            {
                foreach (var unit in race_list)
                {
                    unit.SetGrab(true, true);
                    // The held unit is in race_list too, and is already in the list.
                    if (unit != selected_unit)
                        SelectedUnitList.Add(unit);
                }
            }
        }
    }
}

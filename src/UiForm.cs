/*
 * Base class for UI forms that registers each form in a static table by content type and drives
 * opening and closing through tweens. InitMapping has to run first: it registers the form and
 * takes its tweens from a UITweenList, hooking the tween with the longest delay plus duration.
 * Open activates the object, runs the open listeners and plays the tweens forward. Close runs the
 * close listeners and OnClose, then plays the tweens in reverse. The object is deactivated only
 * when that longest tween finishes, or at once if there are no tweens. Forms marked
 * close-on-escape push themselves onto a shared stack in the Work scene, which CloseTopOnStack
 * pops. Name-based helpers find descendant objects and fetch their components.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class UiForm : MonoBehaviour
{
    #region define
    private const string WORK_SCENE = "Work";
    #endregion

    #region UI-System

    #region var
    /// <summary>
    /// Compared by FindUI when searching the child forms.
    /// </summary>
    private string m_FormName = string.Empty;
    private UiForm m_Parent;
    /// <summary>
    /// Kept in step by the FormParent setter; MakeForm is the path that adds entries.
    /// </summary>
    private List<UiForm> m_MyChilds = new List<UiForm>();

    public MFDefine.UI_CONTENT_TYPE ContentsType;

    public List<RecvOnOpened> RecvOnOpenedList = new List<RecvOnOpened>();
    public List<RecvOnClosed> RecvOnClosedList = new List<RecvOnClosed>();
    public delegate void RecvOnOpened();
    public delegate void RecvOnClosed();

    protected bool		IsCloseOnEscape;
    protected bool      IsInitialized;

    /// <summary>
    /// True from Close until the reverse tween finishes; OnTweenEnded reads it to choose between
    /// hiding and the open-finished hook.
    /// </summary>
    public bool WillBeHide;
    protected UITweener[] TweenList;
    /// <summary>
    /// The tween with the largest delay plus duration, so the form hides only after every tween has
    /// had time to end.
    /// </summary>
    private UITweener LongestTween;
    protected object ReceivedData;
    #endregion

    // 모든 UI목록  ( UIType을 Key로 가지고있다. 필요시 오브젝트 찾을때 Linq 불필요 )
    public static Dictionary<MFDefine.UI_CONTENT_TYPE, UiForm> UIContents = new Dictionary<MFDefine.UI_CONTENT_TYPE, UiForm>();

    public static Stack<UiForm> EscapeStack = new Stack<UiForm>(); // ui 항목들이 스태커블하도록 하기 위함
    /// <summary>
    /// Pops entries until it reaches a form that is still active and closes that one; entries for
    /// forms that are already closed are thrown away on the way. If nothing was closed, the option
    /// form opens unless it or the language form is already showing.
    /// </summary>
    public static void CloseTopOnStack()
    {
		// 0 - Escape스택에 지정된 항목이 있으면 제거한다.
		bool isPopped = false;

		while (EscapeStack.Count > 0)
        {
            UiForm ui = EscapeStack.Pop();
            if (ui.IsActivated())
            {
				isPopped = true;
                ui.Close();
                break;
            }
        }

		// 팝된 항목이 없으면 옵션창을 연다.

		UiForm optionForm = GetUI(MFDefine.UI_CONTENT_TYPE.OPTION);
		if (false == isPopped)
		{
			if (false == optionForm.IsActivated())
			{
				UiForm languageForm = GetUI(MFDefine.UI_CONTENT_TYPE.SELECT_LANGUAGE);
				if (false == languageForm.IsActivated())
				{
					optionForm.Open();
				}
			}
		}
    }

    #region Property
    /// <summary>
    /// change from Name to FormName (참조 변수가 너무 많아서 이름을 바꾸기가 기피됨)
    /// </summary>
    public string FormName { get { return m_FormName; } set { m_FormName = value; } }
    public UiForm FormParent
    {
        get { return m_Parent; }
        // A null value removes this form from the current parent's child list; a non-null value
        // adds it to the new parent's list.
        set
        {
            // 기존 부모의 자식 목록에서 제거
            if (null == value && null != m_Parent)
            {
                m_Parent.m_MyChilds.Remove(this);
            }

            m_Parent = value;

            if (null != m_Parent)
            {
                m_Parent.m_MyChilds.Add(this);
            }
        }
    }

    public List<UiForm> MyChilds { get { return m_MyChilds; } }
    #endregion

    #region finder ( static )
    /// <summary>
    /// 자식 목록에서 이름으로 찾는다.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public UiForm FindUI (string name)
    {
        // Searches only the direct children registered through FormParent, not the object
        // hierarchy; returns null when no child has that FormName.
        return m_MyChilds.Find((e) => { return e.FormName == name; });
    }

    /// <summary>
    /// 현재 열려있는 모든 창을 닫는다.
    /// </summary>
    public static void CloseAll()
    {
        // The loop runs over a copy, so a Close handler that registers or removes forms cannot
        // break it.
        List<KeyValuePair<MFDefine.UI_CONTENT_TYPE, UiForm>> list = UIContents.ToList();
        for (int i = 0; i < list.Count; ++i)
        {
            KeyValuePair<MFDefine.UI_CONTENT_TYPE, UiForm> pair = list[i];
            if (null != pair.Value)
            {
                if (pair.Value.IsActivated())
                {
                    pair.Value.Close();
                }
            }
        }
    }

    /// <summary>
    /// find
    /// </summary>
    /// <param name="content_type"></param>
    /// <returns></returns>
    public static UiForm GetUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        if (UIContents.ContainsKey(content_type))
        {
            return UIContents[content_type];
        }
        return null;
    }

    public static UiForm OpenUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        UiForm form = GetUI(content_type);
        if( form != null )
        {
            form.Open();
        }
        else
        {
           Debug.LogError("could not find ui type : " + content_type);
        }
        return form;
    }

    public static UiForm OpenUI(MFDefine.UI_CONTENT_TYPE content_type, object user_data)
    {
        UiForm form = GetUI(content_type);
        if (form != null)
        {
            form.Open(user_data);
        }
        else
        {
            Debug.LogError("could not find ui type : " + content_type);
        }
        return form;
    }
    
    public static UiForm CloseUI(MFDefine.UI_CONTENT_TYPE content_type)
    {
        UiForm form = GetUI(content_type);
        if (form != null)
        {
            form.Close();
        }
        return form;
    }
    
    #endregion

    // EscapeStack
    public void SetEscapeStack (bool is_close_on_escape)
    {
        IsCloseOnEscape = is_close_on_escape;
    }

    public virtual void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        // Set before the registration check, so a form whose type is NONE or already taken still
        // counts as initialized.
        IsInitialized = true;
        // 자신을 enum으로 가지고있는다. 앞으로 모든 offen하게 쓸 일 있을 때 이걸 이용한다.
        if (content_type != MFDefine.UI_CONTENT_TYPE.NONE)
        {
            // The first form registered for a type stays; a later one is not added and its
            // ContentsType is not set.
            if (UIContents.ContainsKey(content_type))
            {
                Debug.LogError(content_type + " is already registered.");
            }
            else
            {
                this.ContentsType = content_type;
                UIContents.Add(content_type, this);
            }
        }
        else
        {
            Debug.Log(this.name + " UIContent is None.");
        }

        UITweenList twl = GetComponent<UITweenList>();
        // With no UITweenList the form has no tweens, so PlayTweenForward and PlayTweenReverse
        // finish straight away through OnTweenEnded.
        if (twl == null)
        {
            return;
        }

        // 트위너 리스트 직접추가가 가능해져서 그거 우선으로 받는다.
        if (twl)
        {
            TweenList = twl.TweenList;
        }

        // 만약 이 Form에 여러 트윈이 있으면, 여기서 가장 시간이 긴 트윈을 찾음
        // 이유는 UI가 나왔다 사라졌다할때 레이아웃 끝나고 비활성하려하는데 
        // 모든 트윈이 끝날때까지 기다리지 않을 수 있도록 
        foreach (UITweener tw in TweenList)
        {
            if (LongestTween == null)
            {
                LongestTween = tw;
            }
            else
            {
                float durationTime = tw.delay + tw.duration;    // 트윈의 재생시간 계산
                if (LongestTween.duration + LongestTween.delay < durationTime)
                {
                    LongestTween = tw;
                }
            }
        }

        // 가장 시간이 긴 트위너에 끝낫을 때 실행될 델리게이를 추가
        if(LongestTween != null)
            EventDelegate.Add(LongestTween.onFinished, OnTweenEnded);
    }

    // 다른 형식으로 토글하고 싶으면 이거 쓰지마.
    public void Toggle()
    {
        if (this.gameObject.activeSelf)
            this.Close();
        else
            this.Open();
    }

	protected virtual void OnOpenTweenEnded()
	{
	}

	protected virtual void OnCloseTweenEnded()
	{
	}

    protected void OnTweenEnded()
    {
        // After a close the object is deactivated here, which is why Close itself leaves it
        // active.
        if (WillBeHide)
        {
			OnCloseTweenEnded();

            gameObject.SetActive(false);
        }
        else
        {
			OnOpenTweenEnded();
        }
    }

    public void PlayTweenForward()
    {
        WillBeHide = false;

        // Without tweens the finish runs at once, so a Close deactivates the object within the
        // same call.
        if (TweenList == null || TweenList.Length == 0)
        {
            OnTweenEnded();
            return;
        }
        foreach (UITweener tween in TweenList)
        {
            tween.PlayForward();
        }
    }

    public void PlayTweenReverse()
    {
        WillBeHide = true;

        if (TweenList == null || TweenList.Length == 0)
        {
            OnTweenEnded();
            return;
        }
        foreach (UITweener tween in TweenList)
        {
            tween.PlayReverse();
        }
    }

    /// <summary>
    /// Any activation, including a plain SetActive(true) from Open, runs OnOpen, so escape-stack
    /// registration does not depend on going through Open.
    /// </summary>
    public virtual void OnEnable()
    {
        OnOpen();
    }

	/// <summary>
	/// Stores the data before opening, so overrides of Open and OnOpen can read ReceivedData.
	/// </summary>
	public virtual void Open(object data)
	{
        ReceivedData = data;
		Open ();
	}
    
    /// <summary>
    /// Replaces the data and runs OnUserData without opening or re-tweening the form.
    /// </summary>
    public void SetUserData(object user_data)
    {
        this.ReceivedData = user_data;
		OnUserData();
    }

    protected virtual void OnUserData()
    {

    }

	public void AddEventOnOpend(RecvOnOpened recv)
	{
		RecvOnOpenedList.Add(recv);
	}

	public virtual void Open ()
	{
		// An already open form only re-runs OnOpen, so open listeners and the forward tween are
		// not repeated; a form still playing its close tween runs them to open again.
		if( this.gameObject.activeSelf )
		{
			OnOpen ();
			if (false == WillBeHide)
				return;
		}

		// Listeners run before activation, so they see the form still inactive.
		RecvOnOpenedList.ForEach((e) => { e(); });

		this.gameObject.SetActive (true);

		PlayTweenForward();
    }

	public void AddEventOnClosed(RecvOnClosed recv)
	{
		RecvOnClosedList.Add(recv);
	}

	public virtual void Close ()
	{
		// A form that is already inactive ignores Close; a form in the middle of its close tween
		// is still active and runs the listeners again.
		if (this.gameObject.activeSelf == false )
			return;

		WillBeHide = true;

		RecvOnClosedList.ForEach((e) => { e(); });

		OnClose ();

		// Deactivation is left to OnTweenEnded once the longest reverse tween finishes.
		PlayTweenReverse();
	}
    
	public bool IsActivated()
	{
		return this.gameObject.activeSelf;
	}
      
    protected virtual void OnOpen ()
    {
        if (IsCloseOnEscape)
        {
            // Pushes only in the scene named Work, and only once; the Contains check stops
            // reopening from stacking duplicates.
            if (Application.loadedLevelName == WORK_SCENE)
            {
                if (false == EscapeStack.Contains(this))
                    EscapeStack.Push(this);
            }
        }
    }
    protected virtual void OnClose ()
    {
        
    }

    /// <summary>
    /// ui의 refresh가 필요할때 부르면 내부에서 불필요한 처리를 줄여줌
    /// </summary>
    public virtual void RefreshUI()
    {
      
    }

    /// <summary>
    /// 이름으로 오브젝트를 찾아서 해당 Component( Ex : ScrollView/ UIGrid ) 를 리턴한다.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="name"></param>
    /// <returns></returns>
    public T MakeComponent<T>(string name, bool alwaysnew = false) where T : Component
    {
        // Returns null when no descendant has the name (FindObject logs it) or when the object
        // lacks the component and alwaysnew is false.
        GameObject obj = this.FindObject(name);
        if (null == obj)
        {
            return null;
        }

        T tobj = null;
        // With alwaysnew true a new component is added even when the object has one.
        if (false == alwaysnew)
        {
            tobj =  obj.GetComponent<T>();
        }
        else
        {
            tobj = obj.AddComponent<T>();
        }

        return tobj;
    }


    /// <summary>
    /// form 하나 만들어서 리턴해줌
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public T MakeForm<T>(GameObject obj) where T : UiForm, new()
    {
        // The new form is attached as a child, so FindUI can later find it by FormName.
        T form = obj.AddComponent<T>();
        if (null == form)
        {
            Debug.LogError("Not AddComponent :" + obj.name);
            return null;
        }
        form.FormParent = this;

        return form;
    }

    #region anything can call ui sets
    public UIPanel MakePanel( string name )
    {
        return MakeComponent<UIPanel>(name);
    }

    public UILabel MakeLabel(string name)
    {
        return MakeComponent<UILabel>(name);
    }

    public UISprite MakeSprite(string name)
    {
        return MakeComponent<UISprite>(name);
    }

    public UIScrollView MakeScrollView(string name)
    {
        return MakeComponent<UIScrollView>(name);
    }

    public UIGrid MakeGrid(string name)
    {
        return MakeComponent<UIGrid>(name);
    }

    public UISlider MakeSlider(string name)
    {
        return MakeComponent<UISlider>(name);
    }

    public UIButton MakeButton(string name)
    {
        return MakeButton(name, null);
    }

    public UIButton MakeButton(string name, EventDelegate.Callback on_clicked)
    {
        UIButton btn = MakeComponent<UIButton>(name);

        if (null != on_clicked)
        {
            // The callback is added to the button's onClick list; each call adds it again rather
            // than replacing it.
            EventDelegate.Add(btn.onClick, on_clicked);
        }

        return btn;
    }
    
    public UIToggle MakeToggle(string name)
    {
        return MakeComponent<UIToggle>(name);
    }
    public UIInput MakeInput(string name )
    {
        return MakeComponent<UIInput>(name);
    }

    #endregion

    #endregion ////////////////////////////////////////

    #region Framework

    protected delegate void CallbackNextTick();

    protected void RefreshUINextTick()
    {
        StartCoroutine(CRefreshUINextTick());
    }

    protected void CloseUINextTick()
    {
        StartCoroutine(CCloseUINextTick());
    }

    /// <summary>
    /// Yielding 0 waits one frame, so RefreshUI runs after the current frame's layout changes.
    /// </summary>
    IEnumerator CRefreshUINextTick()
    {
        //  IEnumerator리턴타입의 함수는 yield return 후의 코드가 다음 프레임부터 실행
        yield return 0;

        this.RefreshUI();
    }

    IEnumerator CCloseUINextTick()
    {
        yield return 0;

        this.Close(); // UI창닫기
    }

    /// <summary>
    /// Both resets wait a frame so the grid's newly added or removed items are in place before
    /// positions are recomputed.
    /// </summary>
    protected void RepositionScrollView(UIScrollView scroll_view, UIGrid grid)
    {
        // 다음 프레임에 위치를 재정렬한다.
        ExecuteOnNextTick(() =>
        {
            if (scroll_view != null)
                scroll_view.ResetPosition();

            if (grid != null)
                grid.repositionNow = true;

        });
    }

    protected void ExecuteOnNextTick(CallbackNextTick Recv)
    {
        StartCoroutine(CExecuteOnNextTick(Recv));
    }

    private IEnumerator CExecuteOnNextTick(CallbackNextTick Recv)
    {
        //  IEnumerator리턴타입의 함수는 yield return 후의 코드가 다음 프레임부터 실행
        yield return 0;

        if (Recv != null)
        {
            Recv();
        }
    }

    #endregion FRAMEWORK /////////////////////////////////////////////


    public UITweener GetTween(string name)
    {
        // Expects the named object to exist; FindObject returns null and logs when it does not.
        GameObject target = FindObject(name);
        return target.GetComponent<UITweener>();
    }

    public GameObject FindObject( string name )
    {
        // Only descendants are compared; the form's own object never matches its name.
        Transform finded = FindObject( name, gameObject.transform );
        if( null == finded )
        {
            Debug.LogError("NotFind Object Name : " + name + " ( Form : " + gameObject.name + ")" );
            return null;
        }
        return finded.gameObject;
    }

    public Transform FindObject( string name, Transform parent )
    {
        // A null parent means the search starts from this form's root.
        if (null == parent)
        {
            parent = gameObject.transform;
        }

        // Depth-first: each child's subtree is searched before the child itself is compared, so a
        // deeper match under an earlier child wins over a later child with the same name.
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild( i );
            Transform find = FindObject(name, child );
            if( null != find )
            {
                return find;
            }

            // 이름이 바로 검출 되면 오브젝트 리턴
            if ( NameReMake( child.name ) != name)
            {
                continue;
            }

            return child;
        }
        return null;
    }



    /// <summary>
    /// Removes the span from the first '[' to the first ']'. Example: "Item[2]" becomes "Item", so
    /// cloned objects still match their base name.
    /// </summary>
    private string NameReMake(string oriName)
    {
        // unity 중복 이름 처리를 위해 삽입되는 칙칙이 [0], [1]같은 효과를 제거해준다.
        int openIndex = oriName.IndexOf('[');
        int closeIndex = oriName.IndexOf(']');

        if (closeIndex == -1)
            return oriName;

        return oriName.Remove(openIndex, closeIndex - openIndex + 1);
    }
    
    /// <summary>
    /// 이름으로 찾은 오브젝트의 UIEventTrigger에 클릭 이벤트를 추가한다.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="backfunc"></param>
    /// <returns></returns>
    public UIEventTrigger AddButtonOnClick(string name, EventDelegate.Callback backfunc)
    {
        // alwaysnew adds a new UIEventTrigger on every call, so calling this twice for one name
        // leaves two triggers, each with its own click handler.
        UIEventTrigger ui_item = MakeComponent<UIEventTrigger>(name, true);
        EventDelegate.Add(ui_item.onClick, backfunc);
        return ui_item;
    }

    private void OnDestroy()
    {
        // Removes the entry under ContentsType so GetUI stops returning this form once it is
        // destroyed.
        UIContents.Remove(this.ContentsType);
    }
}

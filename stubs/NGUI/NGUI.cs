// Stand-in for the NGUI library (not to be had here): widgets keep the values the game sets, buttons
// and triggers run their EventDelegate lists when the host clicks them, tweens play from `from` to
// `to` over `duration` after `delay` while enabled and then fire onFinished, grids lay out their
// children. Only the members the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
	public Callback callback;
	public bool oneShot;

	public EventDelegate(Callback call) { callback = call; }

	public void Execute() { if (callback != null) callback(); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool one_shot)
	{
		EventDelegate existing = list.Find(e => e.callback == callback);
		if (existing != null) return existing;
		EventDelegate d = new EventDelegate(callback) { oneShot = one_shot };
		list.Add(d);
		return d;
	}
	public static bool Remove(List<EventDelegate> list, Callback callback) { return list.RemoveAll(e => e.callback == callback) > 0; }

	/// <summary>Runs the list in order; one-shot entries are removed after they run.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToList())
		{
			if (d.oneShot) list.Remove(d);
			d.Execute();
		}
	}
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
	/// <summary>
	/// Does nothing in this stub, unlike NGUI, which resizes the widget to the native size of its
	/// sprite or texture.
	/// </summary>
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UIAtlas : MonoBehaviour { }

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onPress = new List<EventDelegate>();
	[SerializeField] bool m_isEnabled = true;

	/// <summary>A disabled button takes no clicks.</summary>
	public bool isEnabled
	{
		// The disabled state is a plain field here, while NGUI ties a button's isEnabled to
		// whether its collider is enabled.
		get { return enabled && m_isEnabled; }
		set { m_isEnabled = value; }
	}

	/// <summary>What NGUI's touch handling does on a click.</summary>
	public void Click()
	{
		EventDelegate.Execute(onClick);
	}
	public void Press()
	{
		EventDelegate.Execute(onPress);
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public void Click() { EventDelegate.Execute(onClick); }
	public void Press() { EventDelegate.Execute(onPress); }
}

public class UISlider : UIWidget
{
	public float value = 1f;
}

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] bool m_value;

	/// <summary>Setting a new value runs onChange with this toggle as current.</summary>
	public bool value
	{
		get { return m_value; }
		set
		{
			if (m_value == value) return;
			m_value = value;
			UIToggle prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	/// <summary>What NGUI's touch handling does on a click: the toggle flips.</summary>
	public void Click() { value = !value; }
}

public class UIInput : MonoBehaviour
{
	public string value = string.Empty;
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// Does nothing in this stub, unlike NGUI, which moves the scroll view's content back to its
	/// starting position.
	/// </summary>
	public void ResetPosition() { }
}

public class UIGrid : MonoBehaviour
{
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
	public enum Arrangement { Horizontal, Vertical }
	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public float cellWidth = 200f, cellHeight = 200f;
	public int maxPerLine;
	public bool hideInactive;
	public bool repositionNow;

	public List<Transform> GetChildList()
	{
		List<Transform> list = transform.children.Where(t => !hideInactive || t.gameObject.activeSelf).ToList();
		if (sorting == Sorting.Alphabetic) list = list.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
		return list;
	}
	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index < list.Count ? list[index] : null;
	}

	/// <summary>Places the children in rows or columns of cells.</summary>
	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; i++)
		{
			int line = maxPerLine > 0 ? i / maxPerLine : 0, pos = maxPerLine > 0 ? i % maxPerLine : i;
			list[i].localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(pos * cellWidth, -line * cellHeight, 0f) : new Vector3(line * cellWidth, -pos * cellHeight, 0f);
		}
	}

	void Update() { if (repositionNow) Reposition(); }
}

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	float direction = 1f;
	bool started;
	float startTime;


	float Now { get { return ignoreTimeScale ? Time.realtimeSinceStartup : Time.time; } }

	void Start() { Update(); }

	void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!started)
		{
			started = true;
			startTime = Now + delay;
			delta = 0f;
		}
		if (Now < startTime) return;
		factor += duration > 0f ? direction * delta / duration : direction;
		if (style == Style.Loop && factor > 1f) factor -= Mathf.Floor(factor);
		else if (style == Style.PingPong && (factor > 1f || factor < 0f)) { factor = Mathf.Clamp01(factor); direction = -direction; }
		bool finished = style == Style.Once && (factor > 1f || factor < 0f);
		factor = Mathf.Clamp01(factor);
		Sample(factor);
		if (!finished) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		enabled = true;
		Update();
	}
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void ResetToBeginning()
	{
		started = false;
		factor = direction < 0f ? 1f : 0f;
		Sample(factor);
	}

	public void Sample(float f) { OnUpdate(f); }
	protected abstract void OnUpdate(float f);

}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }
	protected override void OnUpdate(float f) { value = Quaternion.Euler(from + (to - from) * f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float value
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) return w.alpha;
			UIPanel p = GetComponent<UIPanel>();
			return p != null ? p.alpha : 1f;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.alpha = value;
			UIPanel p = GetComponent<UIPanel>();
			if (p != null) p.alpha = value;
			SpriteRenderer s = GetComponent<SpriteRenderer>();
			if (s != null) { Color c = s.color; c.a = value; s.color = c; }
		}
	}
	protected override void OnUpdate(float f) { value = from + (to - from) * f; }
}

public static class NGUITools
{
	/// <summary>Instantiates the prefab under the parent, keeping its local placement.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			// Keeps the prefab's own local position, rotation and scale, unlike NGUI's AddChild,
			// which resets them to zero, identity and one under the new parent.
			Vector3 pos = go.transform.localPosition, scale = go.transform.localScale;
			Quaternion rot = go.transform.localRotation;
			go.transform.SetParent(parent.transform, false);
			go.transform.localPosition = pos;
			go.transform.localRotation = rot;
			go.transform.localScale = scale;
			go.layer = parent.layer;
		}
		return go;
	}
}

// Stand-in for the engine's player loop (no Unity here): the scene's objects, the messages
// (Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy, OnLevelWasLoaded), coroutines,
// Invoke, Destroy at the end of the frame, scene loading, and a fixed step of 1/30 s so runs repeat.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal int resumeFrame;
		internal float resumeTime;
		internal bool done;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		/// <summary>Builds the named scene's objects; set by the start (Program).</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Every exception a message threw, as the engine logs and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static int FrameCount;
		public static bool QuitRequested;

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static string pendingLevel;
		static readonly List<string> levels = new List<string>();
		static float fixedAccumulator;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		class InvokeEntry { public MonoBehaviour owner; public string method; public float time; public float repeat; }

		/// <summary>Forgets every object and all static engine state: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.Where(g => g.transform.parent == null && !g.destroyed).ToList()) DestroyNow(go);
			scene.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear();
			pendingLevel = null; levels.Clear(); fixedAccumulator = 0; FrameCount = 0; QuitRequested = false; Errors.Clear();
			Time.Reset(); Input.Reset(); Physics2D.Reset(); Resources.Reset(); Random.InitState(1);
			Application.loadedLevelName = string.Empty;
		}

		internal static void Register(GameObject go) { scene.Add(go); }
		public static IEnumerable<GameObject> SceneObjects() { return scene.Where(g => !g.destroyed && g.InScene).ToList(); }

		internal static Transform TransformOf(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null) return go.transform;
			Component c = o as Component;
			return c == null ? null : c.transform;
		}

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> map;
			if (!methodCache.TryGetValue(type, out map)) methodCache[type] = map = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (map.TryGetValue(name, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return map[name] = m;
		}

		/// <summary>Calls a message by name; an exception is logged, as the engine does, and the loop goes on.</summary>
		internal static bool Invoke(MonoBehaviour mb, string name, object arg, bool with_arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			try
			{
				object result = m.Invoke(mb, args);
				IEnumerator routine = result as IEnumerator;
				if (routine != null) mb.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { LogError(e.InnerException); }
			return true;
		}

		internal static void LogError(Exception e)
		{
			Errors.Add(e);
			Debug.LogException(e);
		}

		static void Call(MonoBehaviour mb, string name) { if (!mb.destroyed) Invoke(mb, name, null, false); }

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.onEnableCalled && mb.gameObject.activeInHierarchy && !mb.destroyed)
			{
				mb.onEnableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (mb.onEnableCalled)
			{
				mb.onEnableCalled = false;
				Call(mb, "OnDisable");
			}
		}

		internal static void OnComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) { Physics2D.OnComponentAdded(c); return; }
			behaviours.Add(mb);
			if (c.gameObject.activeInHierarchy) Wake(mb);
		}

		static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (Transform c in go.transform.children.ToList())
				foreach (GameObject g in Subtree(c.gameObject)) yield return g;
		}

		internal static void OnActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (was == now) return;
			if (now) Activate(go);
			else Deactivate(go);
		}

		static void Activate(GameObject go)
		{
			if (!go.activeSelf || go.destroyed) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && go.activeInHierarchy) Wake(mb);
			foreach (Transform c in go.transform.children.ToList()) Activate(c.gameObject);
		}

		/// <summary>The object and its active children go to sleep; the object itself may just have been set inactive.</summary>
		static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				Sleep(mb);
				StopCoroutines(mb, c => true);
			}
			foreach (Transform c in go.transform.children.ToList()) if (c.gameObject.activeSelf) Deactivate(c.gameObject);
		}

		internal static void OnEnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Wake(mb); else Sleep(mb);
		}

		internal static void OnReparented(GameObject go, bool was)
		{
			if (!go.InScene) return;
			bool now = go.activeInHierarchy;
			if (now && !was) Activate(go);
			else if (!now && was) Deactivate(go);
		}

		// ---- cloning (Instantiate) ----

		internal static Object Clone(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			copy.isPrefab = false;
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			// Now in the scene: the objects wake as they would on load.
			foreach (GameObject g in Subtree(copy)) scene.Add(g);
			foreach (GameObject g in Subtree(copy))
				foreach (Component c in g.components.ToList())
					if (!(c is Transform)) OnComponentAdded(c);
			return original is Component ? map[original] : copy;
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(src.name, true);
			copy.activeSelfFlag = src.activeSelfFlag;
			copy.layer = src.layer;
			copy.tag = src.tag;
			map[src] = copy;
			map[src.transform] = copy.transform;
			copy.transform.localPosition = src.transform.localPosition;
			copy.transform.localRotation = src.transform.localRotation;
			copy.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType());
				nc.Attach(copy);
				copy.components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.children)
			{
				GameObject cc = CopyTree(child.gameObject, map);
				cc.transform.parentInternal(copy.transform);
			}
			return copy;
		}

		/// <summary>Copies what the engine would serialize: public and [SerializeField] fields.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null && t.Namespace != "UnityEngine") continue;
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			if (value is Array)
			{
				Array a = (Array)((Array)value).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				IList list = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in (IList)value) list.Add(Remap(e, map));
				return list;
			}
			// Other class instances, such as the EventDelegate entries of a list, stay shared with
			// the original here, while Unity's serializer gives the clone its own copies of
			// serializable classes.
			return value;
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null) return;
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Deactivate(go);
				foreach (GameObject g in Subtree(go).ToList())
				{
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					{
						if (mb.awoken) Call(mb, "OnDestroy");
						KillBehaviour(mb);
					}
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
					scene.Remove(g);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				Physics2D.Forget(go);
				return;
			}
			Component comp = obj as Component;
			// Destroying a Transform is silently ignored in this stub, while Unity logs an error
			// that this is not permitted.
			if (comp == null || comp is Transform) return;
			MonoBehaviour b = comp as MonoBehaviour;
			if (b != null)
			{
				Sleep(b);
				if (b.awoken) Call(b, "OnDestroy");
				KillBehaviour(b);
			}
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		static void KillBehaviour(MonoBehaviour mb)
		{
			StopCoroutines(mb, c => true);
			CancelInvokes(mb);
			behaviours.Remove(mb);
			mb.destroyed = true;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList())
			{
				co.done = true;
				coroutines.Remove(co);
			}
		}

		/// <summary>Runs the coroutine until it yields something to wait for, or ends.</summary>
		static void Step(Coroutine co)
		{
			co.waitFor = null;
			while (!co.done && co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { LogError(e); co.stack.Clear(); break; }
				if (co.done) return;
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				IEnumerator nested = y as IEnumerator;
				if (nested != null) { co.stack.Push(nested); continue; }
				// The file was already read in the WWW constructor, so yielding it resumes at
				// once, unlike Unity, where the routine waits until the download is done.
				if (y is WWW) continue;
				WaitForSeconds w = y as WaitForSeconds;
				co.waitFor = y;
				// Anything other than a seconds wait, a fixed step or a coroutine, including
				// WaitForEndOfFrame, resumes on the next frame here, while Unity resumes
				// WaitForEndOfFrame after rendering the same frame.
				co.resumeFrame = FrameCount + 1;
				if (w != null) co.resumeTime = Time.time + w.seconds;
				return;
			}
			co.done = true;
			coroutines.Remove(co);
		}

		static void ResumeCoroutines(bool fixed_step)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed) continue;
				object w = co.waitFor;
				bool ready;
				if (w is WaitForFixedUpdate) ready = fixed_step;
				else if (fixed_step) ready = false;
				else if (w is WaitForSeconds) ready = Time.time >= co.resumeTime - 1e-4f;
				else if (w is Coroutine) ready = ((Coroutine)w).done;
				else ready = FrameCount >= co.resumeFrame;
				if (ready) Step(co);
			}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}
		/// <summary>Cancels the owner's invokes of one method, or all of them when none is named.</summary>
		internal static void CancelInvokes(MonoBehaviour owner, string method = null)
		{
			invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
		}
		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.OrderBy(i => i.time).ToList())
			{
				if (!invokes.Contains(e) || Time.time < e.time - 1e-4f) continue;
				if (e.repeat > 0f) e.time += e.repeat; else invokes.Remove(e);
				if (e.owner.destroyed) { invokes.Remove(e); continue; }
				Invoke(e.owner, e.method, null, false);
			}
		}

		// ---- the frame ----

		static IEnumerable<MonoBehaviour> Running()
		{
			return behaviours.ToList().Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in Running())
			{
				if (mb.started) continue;
				mb.started = true;
				Call(mb, "Start");
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.started && FindMethod(mb.GetType(), message) != null && mb.isActiveAndEnabled) Call(mb, message);
		}

		/// <summary>Runs one frame of 1/30 s of real time.</summary>
		public static void Tick()
		{
			FrameCount++;
			// Every frame advances exactly 1/30 s of real time, so at timeScale 0.5 deltaTime is
			// 1/60 s, unlike Unity, where the frame time is measured.
			Time.Advance(FrameTime);
			RunStarts();
			fixedAccumulator += Time.deltaTime;
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f && Time.fixedDeltaTime > 0f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.inFixed = true;
				Broadcast("FixedUpdate");
				Physics2D.Step(Time.fixedDeltaTime);
				Time.inFixed = false;
				ResumeCoroutines(true);
			}
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			ResumeCoroutines(false);
			Broadcast("LateUpdate");
			Input.EndFrame();
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<Object, float> pair in pendingDestroy.ToList())
			{
				if (Time.time < pair.Value - 1e-4f) continue;
				pendingDestroy.Remove(pair);
				DestroyNow(pair.Key);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in scene.Where(g => g.transform.parent == null && !g.keepOnLoad && !g.destroyed).ToList())
					DestroyNow(go);
				Application.loadedLevelName = level;
				if (!levels.Contains(level)) levels.Add(level);
				if (SceneBuilder != null) SceneBuilder(level);
				// The number passed is the scene's position in the order scenes were first loaded,
				// not its build index as in Unity.
				foreach (MonoBehaviour mb in Running()) Invoke(mb, "OnLevelWasLoaded", levels.IndexOf(level), true);
			}
		}

		/// <summary>Loads a scene at the end of this frame, as LoadLevel does.</summary>
		public static void LoadLevel(string name) { pendingLevel = name; }

		/// <summary>Runs frames until the given seconds of real time have passed.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / FrameTime));
			for (int i = 0; i < frames && !QuitRequested; i++) Tick();
		}
	}
}

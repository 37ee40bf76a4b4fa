// The Unity stand-in's own frame loop (not a Unity API): it keeps the scene's objects, sends MonoBehaviour
// messages by reflection (Awake/OnEnable on add, Start before the first Update, Update/FixedUpdate/LateUpdate/OnGUI
// every frame, OnDisable/OnDestroy, OnApplicationPause/Quit) and runs coroutines. The host and the tests call
// EngineLoop.Frame() to run a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static partial class EngineLoop
	{
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, Object>> s_PendingDestroy = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool LoadingAsset;
		static bool s_InFrame;

		internal static void Register(GameObject go) { if (!go.m_IsAsset) s_Objects.Add(go); }
		internal static void Unregister(GameObject go) => s_Objects.Remove(go);
		internal static IEnumerable<GameObject> AllObjects() => s_Objects.ToArray();
		internal static IEnumerable<GameObject> Roots() => s_Objects.FindAll(g => g.transform.parent == null);
		internal static void Reparented(GameObject go) { }

		/// <summary>Destroys every object and resets time and input: a clean scene for a test or a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.parent == null) go.DestroyNow();
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_PendingDestroy.Clear();
			Time.Reset();
			Input.Reset();
			ResetHooks?.Invoke();
		}

		/// <summary>Stand-in parts that keep static state register here to be cleared by Reset.</summary>
		public static event Action ResetHooks;

		/// <summary>Runs one frame of deltaTime seconds.</summary>
		public static void Frame(float deltaTime = 1f / 30)
		{
			s_InFrame = true;
			Time.Advance(deltaTime);
			// FixedUpdate runs exactly once per frame here, whatever deltaTime and
			// Time.fixedDeltaTime are; Unity runs it zero or more times per frame, so that fixed
			// steps of fixedDeltaTime keep pace with game time.
			Broadcast("FixedUpdate");
			Broadcast("Update");
			RunCoroutines(false);
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			RunCoroutines(true);
			ProcessDestroys();
			Input.EndFrame();
			s_InFrame = false;
		}

		/// <summary>Sends OnApplicationQuit to every active behaviour, as Unity does when the player quits.</summary>
		public static void Quit() => Broadcast("OnApplicationQuit", false);

		/// <summary>Sends OnApplicationPause(paused) to every active behaviour.</summary>
		public static void Pause(bool paused) => Broadcast("OnApplicationPause", false, paused);

		static void Broadcast(string message, bool start = true, params object[] args)
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (!(c is MonoBehaviour b) || !b.enabled || b.m_Destroyed || !go.activeInHierarchy) continue;
					if (start && !b.m_Started)
					{
						b.m_Started = true;
						object r = Send(b, "Start", null);
						if (r is IEnumerator e) b.StartCoroutine(e);
						if (!b || !b.enabled) continue;
					}
					Send(b, message, args.Length == 0 ? null : args);
				}
			}
		}

		static MethodInfo Find(Type t, string name)
		{
			if (s_Methods.TryGetValue((t, name), out MethodInfo m)) return m;
			for (Type k = t; k != null && m == null && k != typeof(MonoBehaviour); k = k.BaseType)
				foreach (MethodInfo mi in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && !mi.IsAbstract) { m = mi; break; }
			return s_Methods[(t, name)] = m;
		}

		/// <summary>Calls a message method by name; an exception is logged, as Unity does, and the frame goes on.</summary>
		internal static object Send(Component c, string name, object[] args)
		{
			MethodInfo m = Find(c.GetType(), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length != (args?.Length ?? 0)) args = ps.Length == 0 ? null : new object[ps.Length];
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		internal static void Added(Component c)
		{
			GameObject go = c.gameObject;
			if (go.m_IsAsset || !go.activeInHierarchy || !(c is Behaviour b)) return;
			b.m_Awoken = true;
			Send(b, "Awake", null);
			if (b.enabled && !b.m_Destroyed) Enable(b);
		}

		// Awake and OnEnable for a hierarchy that came into the scene at once (Instantiate).
		internal static void Awaken(GameObject root)
		{
			if (root.m_IsAsset || !root.activeInHierarchy) return;
			ActiveChanged(root, true);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (go.m_IsAsset) return;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is Behaviour b) || b.m_Destroyed) continue;
				if (nowActive)
				{
					if (!b.m_Awoken) { b.m_Awoken = true; Send(b, "Awake", null); }
					if (b.enabled && !b.m_OnEnableSent) Enable(b);
				}
				else if (b.m_OnEnableSent) Disable(b, false);
			}
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void Enable(Behaviour b)
		{
			if (!b.m_Awoken) { b.m_Awoken = true; Send(b, "Awake", null); }
			b.m_OnEnableSent = true;
			Send(b, "OnEnable", null);
		}

		internal static void Disable(Behaviour b, bool destroying)
		{
			if (b.m_OnEnableSent)
			{
				b.m_OnEnableSent = false;
				Send(b, "OnDisable", null);
			}
			if (b is MonoBehaviour mb) s_Coroutines.RemoveAll(co => co.m_Owner == mb);
			if (destroying && b.m_Awoken) Send(b, "OnDestroy", null);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_PendingDestroy.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
		}

		static void ProcessDestroys()
		{
			foreach (var pair in s_PendingDestroy.ToArray())
				if (pair.Key <= Time.time)
				{
					s_PendingDestroy.Remove(pair);
					Object.DestroyImmediate(pair.Value);
				}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			var co = new Coroutine(owner, routine);
			s_Coroutines.Add(co);
			// The first step runs at once even when the owner's object is inactive; Unity refuses
			// to start a coroutine on an inactive object and logs an error.
			Step(co);
			return co;
		}

		internal static void StopCoroutine(MonoBehaviour owner, Coroutine co, IEnumerator routine)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_Owner == owner && (co == null && routine == null || c == co || c.m_Root == routine))
				{
					c.m_Done = true;
					s_Coroutines.Remove(c);
				}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done) continue;
				if (!co.m_Owner || !co.m_Owner.gameObject.activeInHierarchy) { s_Coroutines.Remove(co); continue; }
				if ((co.m_Wait is WaitForEndOfFrame) != endOfFrame) continue;
				if (co.m_Started == Time.frameCount && !endOfFrame && !(co.m_Wait is WaitForEndOfFrame)) continue;
				if (!Ready(co.m_Wait)) continue;
				Step(co);
			}
		}

		static bool Ready(object wait)
		{
			switch (wait)
			{
				case null: return true;
				case WaitForSeconds w: return Time.time >= w.m_Until;
				case WaitForSecondsRealtime r: return Time.realtimeSinceStartup >= r.m_Until;
				case Coroutine c: return c.m_Done;
				case AsyncOperation a: return a.isDone;
				case CustomYieldInstruction y: return !y.keepWaiting;
				// A WaitForFixedUpdate falls to this case, so it resumes in the next frame's pass
				// after Update; Unity resumes it right after the next FixedUpdate.
				default: return true;
			}
		}

		// Runs the coroutine up to its next yield; a yielded IEnumerator runs nested, to its end, before the outer goes on.
		static void Step(Coroutine co)
		{
			co.m_Started = Time.frameCount;
			while (co.m_Stack.Count > 0)
			{
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); more = false; co.m_Stack.Clear(); break; }
				if (!more) { co.m_Stack.Pop(); co.m_Wait = null; continue; }
				object y = top.Current;
				if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.m_Stack.Push(nested); continue; }
				if (y is WaitForSeconds ws) ws.m_Until = Time.time + ws.m_Seconds;
				if (y is WaitForSecondsRealtime wr) wr.m_Until = Time.realtimeSinceStartup + wr.m_Seconds;
				co.m_Wait = y;
				return;
			}
			co.m_Done = true;
			s_Coroutines.Remove(co);
		}
	}

	public partial class YieldInstruction { }

	public sealed partial class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Root;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_Wait;
		internal bool m_Done;
		internal int m_Started;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_Owner = owner; m_Root = routine; m_Stack.Push(routine); }
	}

	public sealed partial class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		internal float m_Until;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public partial class WaitForSecondsRealtime : CustomYieldInstruction
	{
		internal readonly float m_Seconds;
		internal float m_Until;
		public WaitForSecondsRealtime(float time) { m_Seconds = time; m_Until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting => Time.realtimeSinceStartup < m_Until;
	}

	public sealed partial class WaitForEndOfFrame : YieldInstruction { }
	public sealed partial class WaitForFixedUpdate : YieldInstruction { }

	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	public sealed partial class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting => !m_Predicate();
	}

	public sealed partial class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting => m_Predicate();
	}

	public partial class AsyncOperation : YieldInstruction
	{
		public virtual bool isDone { get; internal set; }
		/// <summary>
		/// progress is only ever 0 or 1 here; Unity reports the values in between while the
		/// operation loads.
		/// </summary>
		public virtual float progress => isDone ? 1 : 0;
		public int priority { get; set; }
		public event Action<AsyncOperation> completed;
		internal void Complete() { isDone = true; completed?.Invoke(this); }
	}

	public static partial class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// This is the sum of the deltaTime values passed to Frame, not wall-clock time as in
		/// Unity, so WaitForSecondsRealtime ends only as frames are run: after Frame(0.5f) twice it
		/// reads 1.
		/// </summary>
		public static float realtimeSinceStartup => unscaledTime;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; frameCount = 0; timeScale = 1; }
	}
}

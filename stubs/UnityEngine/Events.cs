// Stand-in for UnityEngine.Events (UnityAction delegates, UnityEvent with listeners) and UnityEngine.EventSystems
// (EventSystem raycasts over the UI's RectTransforms in screen space, pointer event data, handler interfaces,
// ExecuteEvents). Plain Unity stand-in.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
	public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

	public abstract partial class UnityEventBase
	{
		protected readonly List<Delegate> m_Listeners = new List<Delegate>();
		protected void Add(Delegate d) => m_Listeners.Add(d);
		protected void Remove(Delegate d) => m_Listeners.Remove(d);
		public void RemoveAllListeners() => m_Listeners.Clear();
		protected IEnumerable<T> Each<T>() where T : Delegate { foreach (Delegate d in m_Listeners.ToArray()) yield return (T)d; }
	}

	[Serializable]
	public partial class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) => Add(call);
		public void RemoveListener(UnityAction call) => Remove(call);
		public void Invoke() { foreach (var d in Each<UnityAction>()) d(); }
	}

	[Serializable]
	public abstract partial class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) => Add(call);
		public void RemoveListener(UnityAction<T0> call) => Remove(call);
		public void Invoke(T0 a) { foreach (var d in Each<UnityAction<T0>>()) d(a); }
	}

	[Serializable]
	public abstract partial class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) => Add(call);
		public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);
		public void Invoke(T0 a, T1 b) { foreach (var d in Each<UnityAction<T0, T1>>()) d(a, b); }
	}

	[Serializable]
	public abstract partial class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2> call) => Add(call);
		public void RemoveListener(UnityAction<T0, T1, T2> call) => Remove(call);
		public void Invoke(T0 a, T1 b, T2 c) { foreach (var d in Each<UnityAction<T0, T1, T2>>()) d(a, b, c); }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
	public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }

	public partial class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }
		public virtual bool IsActive() => isActiveAndEnabled;
	}

	public partial class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { currentEventSystem = eventSystem; }
		public EventSystem currentEventSystem { get; }
		/// <summary>
		/// used never becomes true, because this stub has no Use() method to set it, as Unity's
		/// BaseEventData has.
		/// </summary>
		public bool used { get; private set; }
	}

	public partial class PointerEventData : BaseEventData
	{
		public enum InputButton { Left, Right, Middle }
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public InputButton button { get; set; }
		public bool dragging { get; set; }
	}

	public partial struct RaycastResult
	{
		public GameObject gameObject { get; set; }
		public float distance { get; set; }
		public int index { get; set; }
		public int depth { get; set; }
		public Vector2 screenPosition { get; set; }
	}

	public partial class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
		protected override void OnEnable() { current = this; }
		protected override void OnDisable() { if (current == this) current = null; }

		// Every active raycast-target Graphic whose screen rect holds the point, the topmost (drawn last) first.
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			var hits = new List<(int order, GameObject go)>();
			int order = 0;
			// Unlike Unity, which asks each active raycaster (a GraphicRaycaster on a Canvas),
			// this walks every root of the scene, so a Graphic is hit without any Canvas or
			// raycaster, and distance stays 0.
			foreach (GameObject root in EngineLoop.Roots()) Walk(root.transform, eventData.position, hits, ref order);
			hits.Sort((a, b) => b.order.CompareTo(a.order));
			for (int i = 0; i < hits.Count; i++)
				raycastResults.Add(new RaycastResult { gameObject = hits[i].go, index = i, depth = hits[i].order, screenPosition = eventData.position });
		}
		static void Walk(Transform t, Vector2 p, List<(int, GameObject)> hits, ref int order)
		{
			if (!t.gameObject.activeInHierarchy) return;
			Graphic g = t.GetComponent<Graphic>();
			if (g != null && g.enabled && g.raycastTarget && t is RectTransform rt && rt.ScreenRect.Contains(p)) hits.Add((order, t.gameObject));
			order++;
			foreach (Transform c in t.m_Children) Walk(c, p, hits, ref order);
		}
		public bool IsPointerOverGameObject() => IsPointerOverGameObject(-1);
		public bool IsPointerOverGameObject(int pointerId)
		{
			var results = new List<RaycastResult>();
			// pointerId is ignored and a fresh hit test runs at Input.mousePosition; Unity answers
			// from the input module's last pointer data for that id.
			RaycastAll(new PointerEventData(this) { position = Input.mousePosition }, results);
			return results.Count > 0;
		}
	}

	public static partial class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
		public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
		public static EventFunction<IBeginDragHandler> beginDragHandler => (h, d) => h.OnBeginDrag((PointerEventData)d);
		public static EventFunction<IDragHandler> dragHandler => (h, d) => h.OnDrag((PointerEventData)d);
		public static EventFunction<IEndDragHandler> endDragHandler => (h, d) => h.OnEndDrag((PointerEventData)d);

		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			bool any = false;
			foreach (Component c in target.GetComponents<Component>())
				if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) { functor(h, eventData); any = true; }
			return any;
		}
		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
		{
			for (Transform t = root.transform; t != null; t = t.parent)
				if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
			return null;
		}
		public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
		{
			for (Transform t = root?.transform; t != null; t = t.parent)
				if (t.GetComponent<T>() != null) return t.gameObject;
			return null;
		}
	}
}

// Stand-in for UnityEngine.GameObject: a node of the scene graph with a name, tag, layer, active flag, a Transform
// and components. Plain Unity stand-in; messages to components go through EngineLoop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed partial class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal readonly bool m_IsAsset;
		Transform m_Transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			m_IsAsset = EngineLoop.LoadingAsset;
			m_Transform = (Transform)Activator.CreateInstance(typeof(Transform), true);
			Attach(m_Transform);
			EngineLoop.Register(this);
		}
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform => m_Transform;
		public GameObject gameObject => this;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf => m_ActiveSelf;
		public bool activeInHierarchy => m_ActiveSelf && !m_Destroyed && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Any string is compared as it is here; Unity reports an error for a tag that is not
		/// defined.
		/// </summary>
		public bool CompareTag(string t) => tag == t;

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			if (was != activeInHierarchy) EngineLoop.ActiveChanged(this, !was);
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			m_Components.Add(c);
		}

		// A RectTransform takes the place of the Transform, keeping its place in the hierarchy.
		internal void ReplaceTransform(Transform t)
		{
			Transform old = m_Transform;
			t.m_GameObject = this;
			t.CopyPlacementFrom(old);
			m_Components[m_Components.IndexOf(old)] = t;
			m_Transform = t;
			old.m_Destroyed = true;
		}

		internal void RemoveComponent(Component c)
		{
			if (!m_Components.Contains(c)) return;
			if (c is Behaviour b && activeInHierarchy) EngineLoop.Disable(b, true);
			m_Components.Remove(c);
			c.m_Destroyed = true;
		}

		internal void DestroyNow()
		{
			if (m_Destroyed) return;
			foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyNow();
			if (activeInHierarchy)
				foreach (Component c in m_Components.ToArray())
					if (c is Behaviour b) EngineLoop.Disable(b, true);
			m_Transform.SetParent(null, false);
			foreach (Component c in m_Components) c.m_Destroyed = true;
			m_Destroyed = true;
			EngineLoop.Unregister(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return m_Transform;
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
				foreach (Type need in new[] { r.m_Type0, r.m_Type1 })
					if (need != null && GetComponent(need) == null) AddComponent(need);
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (!type.IsInstanceOfType(m_Transform)) ReplaceTransform((Transform)Activator.CreateInstance(type, true));
				return m_Transform;
			}
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			EngineLoop.Added(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
				if (c.GetType().Name == type || c.GetType().FullName == type) return c;
			return null;
		}
		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
		public T[] GetComponents<T>() => Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
		public Component[] GetComponents(Type type) => GetComponents(type, new List<Component>()).ToArray();
		List<Component> GetComponents(Type type, List<Component> into)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c)) into.Add(c);
			return into;
		}
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			var list = new List<Component>();
			Collect(this, type, includeInactive, list);
			return list.ToArray();
		}
		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> into)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			go.GetComponents(type, into);
			foreach (Transform child in go.m_Transform.m_Children) Collect(child.gameObject, type, includeInactive, into);
		}
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		public Component GetComponentInParent(Type type)
		{
			// Inactive objects are searched here too; Unity's GetComponentInParent without
			// includeInactive returns only components on active objects.
			for (Transform t = m_Transform; t != null; t = t.parent)
			{
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			for (Transform t = m_Transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			// The message goes to every component that has such a method, even when the object is
			// inactive, and a message that no component takes is passed over in silence; Unity
			// sends nothing to inactive objects and by default logs an error when no receiver
			// exists.
			foreach (Component c in m_Components.ToArray())
				EngineLoop.Send(c, methodName, value == null ? null : new[] { value });
		}

		// A name finds an active root or descendant object; "a/b" is a path from a root ("/a/b" from the top).
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject root in EngineLoop.Roots())
					if (root.name == parts[0] && root.activeInHierarchy)
					{
						if (parts.Length == 1) return root;
						Transform t = root.transform.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in EngineLoop.AllObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined simply finds nothing here; Unity throws a
			// UnityException.
			var list = new List<GameObject>();
			foreach (GameObject go in EngineLoop.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) list.Add(go);
			return list.ToArray();
		}
	}
}

// Stand-in for UnityEngine.Object: names, Unity's "destroyed equals null" comparison, Instantiate (a deep copy of
// a hierarchy and its components' fields, references inside the copy remapped) and Destroy. Plain Unity stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }

	public partial class Object
	{
		string m_Name;
		internal bool m_Destroyed;

		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => m_Name ?? "";
		internal virtual void SetName(string value) => m_Name = value;
		public HideFlags hideFlags { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.m_Destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && !this;
		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static Object Instantiate(Object original) => Instantiate(original, null, false);
		public static Object Instantiate(Object original, Transform parent) => Instantiate(original, parent, false);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original, null, false);
			Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			Object o = Instantiate(original, parent, false);
			Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null)
			{
				// Other objects get a shallow MemberwiseClone here, so their lists and arrays are
				// shared with the original; Unity copies serialized data.
				var copy = (Object)original.MemberwiseClone();
				copy.m_Name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneHierarchy(go, map);
			clone.name = go.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component src) CopyFields(src, (Component)pair.Value, map);
			clone.transform.SetParent(parent, instantiateInWorldSpace);
			// The local values are set after reparenting, so instantiateInWorldSpace has no
			// lasting effect here; in Unity, true keeps the original's world position.
			clone.transform.localPosition = go.transform.localPosition;
			clone.transform.localRotation = go.transform.localRotation;
			clone.transform.localScale = go.transform.localScale;
			EngineLoop.Awaken(clone);
			return original is Component c ? (Object)map[c] : clone;
		}
		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate(original, parent, false);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

		static GameObject CloneHierarchy(GameObject src, Dictionary<object, object> map)
		{
			var dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			if (src.transform is RectTransform) dst.AddComponent<RectTransform>();
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				dst.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.m_Children)
			{
				GameObject cc = CloneHierarchy(child.gameObject, map);
				cc.transform.SetParent(dst.transform, false);
				cc.transform.localPosition = child.localPosition;
				cc.transform.localRotation = child.localRotation;
				cc.transform.localScale = child.localScale;
			}
			return dst;
		}

		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

		// Copies the component's own fields (the engine's bookkeeping fields excepted); references to objects
		// inside the copied hierarchy point at their copies, like Unity's serialization does.
		internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			Type t = src.GetType();
			if (!s_Fields.TryGetValue(t, out FieldInfo[] fields))
			{
				var list = new List<FieldInfo>();
				// Private fields are taken too, with only readonly, NonSerialized and EngineState
				// fields skipped, so fields Unity would not serialize are copied here as well.
				for (Type k = t; k != null && k != typeof(Object); k = k.BaseType)
					foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsInitOnly && f.GetCustomAttribute<NonSerializedAttribute>() == null && f.GetCustomAttribute<EngineStateAttribute>() == null)
							list.Add(f);
				s_Fields[t] = fields = list.ToArray();
			}
			// Arrays and class instances not found in the map keep the same reference, so the copy
			// shares them with the original; Unity copies serialized ones.
			foreach (FieldInfo f in fields)
			{
				object v = f.GetValue(src);
				if (v != null && map.TryGetValue(v, out object mapped)) v = mapped;
				else if (v is Events.UnityEventBase) v = Activator.CreateInstance(v.GetType(), true); // listeners added at run time are not copied
				else if (v is IList l && !(v is Array) && l.GetType().IsGenericType && v.GetType().GetConstructor(Type.EmptyTypes) != null)
				{
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (object e in l) nl.Add(e != null && map.TryGetValue(e, out object me) ? me : e);
					v = nl;
				}
				f.SetValue(dst, v);
			}
		}

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			EngineLoop.ScheduleDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (!obj) return;
			if (obj is GameObject go) go.DestroyNow();
			else if (obj is Component c)
			{
				// Destroys the whole GameObject here; Unity refuses to destroy a Transform
				// component.
				if (c is Transform) { c.gameObject.DestroyNow(); return; }
				c.gameObject.RemoveComponent(c);
			}
			else obj.m_Destroyed = true;
		}
		public static void DontDestroyOnLoad(Object target) { }

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in FindObjectsOfType(type)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in EngineLoop.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_Components)
					if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
			}
			return found.ToArray();
		}
	}

	/// <summary>Marks a stand-in field that holds engine bookkeeping, which Instantiate does not copy.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal sealed class EngineStateAttribute : Attribute { }
}

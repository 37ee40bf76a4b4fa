// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: components hang on a GameObject; a
// MonoBehaviour gets its messages and coroutines from EngineLoop. Plain Unity stand-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Component : Object
	{
		[EngineState] internal GameObject m_GameObject;

		public GameObject gameObject => m_GameObject;
		public Transform transform => m_GameObject?.transform;
		public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
		internal override string GetName() => m_GameObject != null ? m_GameObject.name : base.GetName();
		internal override void SetName(string value) { if (m_GameObject != null) m_GameObject.name = value; else base.SetName(value); }
		/// <summary>
		/// A plain string comparison: a tag that is not defined just gives false here, where Unity
		/// also logs an error.
		/// </summary>
		public bool CompareTag(string t) => m_GameObject.tag == t;

		public T GetComponent<T>() => m_GameObject.GetComponent<T>();
		public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
		public Component GetComponent(string type) => m_GameObject.GetComponent(type);
		public bool TryGetComponent<T>(out T component) => m_GameObject.TryGetComponent(out component);
		public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
		public Component[] GetComponents(Type type) => m_GameObject.GetComponents(type);
		public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type type) => m_GameObject.GetComponentInChildren(type);
		public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => m_GameObject.GetComponentsInChildren(type, includeInactive);
		public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => m_GameObject.GetComponentsInParent<T>(includeInactive);
		/// <summary>
		/// There is no SendMessageOptions argument, unlike Unity's overloads.
		/// </summary>
		public void SendMessage(string methodName, object value = null) => m_GameObject.SendMessage(methodName, value);
	}

	public partial class Behaviour : Component
	{
		bool m_Enabled = true;
		[EngineState] internal bool m_Awoken, m_Started, m_OnEnableSent;

		public bool enabled
		{
			get => m_Enabled;
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (m_GameObject == null || !m_GameObject.activeInHierarchy || m_GameObject.m_IsAsset) return;
				if (value) EngineLoop.Enable(this); else EngineLoop.Disable(this, false);
			}
		}
		public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
	}

	public partial class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
		public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutine(this, routine, null);
		public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutine(this, null, routine);
	}
}

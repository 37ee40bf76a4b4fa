/*
 * Gives Lua two calls on a UnityEvent<int, bool>: one adds a listener, and the other drops every
 * listener added at run time.
 */
using System;
using LuaInterface;
using UnityEngine.Events;

/// <summary>
/// Lua binding for UnityEvent&lt;int, bool&gt;, the base of GUIToggleGroup.GUIToggleGroupEvent: a Lua function
/// given to AddListener becomes the UnityAction&lt;int, bool&gt; listener.
/// </summary>
public class UnityEngine_Events_UnityEvent_int_boolWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveAllListeners", RemoveAllListeners),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEvent_int_bool", typeof(UnityEvent<int, bool>), regs, new LuaField[0], typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		// Expects exactly two values, the event in slot 1 and the listener in slot 2. GetNetObject
		// fetches each one as the named type before the casts.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<int, bool> obj = (UnityEvent<int, bool>)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEvent<int, bool>));
		UnityAction<int, bool> arg0 = (UnityAction<int, bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<int, bool>));
		obj.AddListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
	{
		// UnityEvent.RemoveAllListeners clears only listeners added in code through AddListener;
		// persistent listeners set in the Inspector still fire.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEvent<int, bool> obj = (UnityEvent<int, bool>)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEvent<int, bool>));
		obj.RemoveAllListeners();
		return 0;
	}
}

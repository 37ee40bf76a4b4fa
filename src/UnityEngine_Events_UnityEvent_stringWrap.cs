/*
 * Lets Lua attach a listener to a UnityEvent<string> and clear the listeners added so far.
 */
using System;
using LuaInterface;
using UnityEngine.Events;

/// <summary>
/// Lua binding for UnityEvent&lt;string&gt;, the base of GUIEmojiText.GUIEmojiTextClickedEvent: a Lua function
/// given to AddListener becomes the UnityAction&lt;string&gt; listener.
/// </summary>
public class UnityEngine_Events_UnityEvent_stringWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveAllListeners", RemoveAllListeners),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEvent_string", typeof(UnityEvent<string>), regs, new LuaField[0], typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		// Needs exactly the event and the listener. In a colon call, event:AddListener(f), the
		// event itself fills slot 1.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<string> obj = (UnityEvent<string>)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEvent<string>));
		UnityAction<string> arg0 = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<string>));
		obj.AddListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
	{
		// Only the event is expected. Unity removes the run-time listeners added through
		// AddListener and leaves any persistent Inspector listeners in place.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEvent<string> obj = (UnityEvent<string>)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEvent<string>));
		obj.RemoveAllListeners();
		return 0;
	}
}

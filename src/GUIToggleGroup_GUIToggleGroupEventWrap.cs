/*
 * Exposes the GUIToggleGroupEvent type to Lua so scripts can create one with New and obtain its
 * Type. It has no properties, and UnityEvent<int, bool> is passed as its base type.
 */
using System;
using LuaInterface;
using UnityEngine.Events;

public class GUIToggleGroup_GUIToggleGroupEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGUIToggleGroup_GUIToggleGroupEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "GUIToggleGroupEvent", typeof(GUIToggleGroup.GUIToggleGroupEvent), regs, fields, typeof(UnityEvent<int, bool>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGUIToggleGroup_GUIToggleGroupEvent(IntPtr L)
	{
		// lua_gettop gives the argument count. With 0 arguments a new event is created and pushed;
		// any other count raises a Lua error, so the final return is never reached.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			GUIToggleGroup.GUIToggleGroupEvent obj = new GUIToggleGroup.GUIToggleGroupEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GUIToggleGroup.GUIToggleGroupEvent.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static Type classType = typeof(GUIToggleGroup.GUIToggleGroupEvent);
}

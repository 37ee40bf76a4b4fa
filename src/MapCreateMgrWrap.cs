/*
 * Register exposes one read-write field and one read-only field to Lua, with no methods. Each
 * accessor looks up the MapCreateMgr behind the Lua value at stack index 1. When there is none it
 * reports a Lua error; otherwise it pushes or stores the value.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds MapCreateMgr to Lua as "MapCreateMgr": the scene's Instance and the lateUpdateCallLua switch, with
/// which Lua turns its LuaLateOverUpdate calls on and off.
/// </summary>
public class MapCreateMgrWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[0];

		LuaField[] fields = new LuaField[]
		{
			new LuaField("lateUpdateCallLua", get_lateUpdateCallLua, set_lateUpdateCallLua),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "MapCreateMgr", typeof(MapCreateMgr), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lateUpdateCallLua(IntPtr L)
	{
		MapCreateMgr obj = (MapCreateMgr)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A table at index 1 that is not a bound object means a wrong member name; anything
			// else, such as nil, means indexing nothing.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lateUpdateCallLua");
			else
				LuaDLL.luaL_error(L, "attempt to index lateUpdateCallLua on a nil value");
		}

		LuaScriptMgr.Push(L, obj.lateUpdateCallLua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance is static, so the stack argument at index 1 is never read.
		LuaScriptMgr.Push(L, MapCreateMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lateUpdateCallLua(IntPtr L)
	{
		MapCreateMgr obj = (MapCreateMgr)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lateUpdateCallLua");
			else
				LuaDLL.luaL_error(L, "attempt to index lateUpdateCallLua on a nil value");
		}

		// In an assignment, index 3 holds the assigned value, after the object and the key.
		obj.lateUpdateCallLua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}

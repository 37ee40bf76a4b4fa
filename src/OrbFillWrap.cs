/*
 * Exposes OrbFill components to Lua under the name OrbFill, with MonoBehaviour as the base,
 * publishing two float members, AnimationSpeed and Fill. The callbacks follow the same stack
 * conventions as the other component wrappers: getters push one value from the object in slot 1,
 * and setters read the new value from slot 3. New always fails, so an instance must already exist
 * before a script can reach it, and __eq uses Unity's object equality.
 */
using System;
using LuaInterface;

public class OrbFillWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateOrbFill),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("AnimationSpeed", get_AnimationSpeed, set_AnimationSpeed),
			new LuaField("Fill", get_Fill, set_Fill),
		};

		LuaScriptMgr.RegisterLib(L, "OrbFill", typeof(OrbFill), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOrbFill(IntPtr L)
	{
		// New reports a Lua error whatever arguments are passed.
		LuaDLL.luaL_error(L, "OrbFill class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AnimationSpeed(IntPtr L)
	{
		OrbFill obj = (OrbFill)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A plain Lua table in slot 1 gets the unknown-member message; any other unresolved
			// value gets the nil-index message.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AnimationSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index AnimationSpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AnimationSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fill(IntPtr L)
	{
		OrbFill obj = (OrbFill)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Fill");
			else
				LuaDLL.luaL_error(L, "attempt to index Fill on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Fill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AnimationSpeed(IntPtr L)
	{
		OrbFill obj = (OrbFill)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AnimationSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index AnimationSpeed on a nil value");
		}

		// The double from GetNumber narrows to float. A value beyond float range, such as 1e300,
		// becomes infinity.
		obj.AnimationSpeed = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Fill(IntPtr L)
	{
		OrbFill obj = (OrbFill)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Fill");
			else
				LuaDLL.luaL_error(L, "attempt to index Fill on a nil value");
		}

		// No clamping happens here, so values such as 1.5 or -1 are stored unchanged after
		// narrowing.
		obj.Fill = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Operands that are not UnityEngine.Object become null through the as casts above, so any
		// two of them compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static System.Type classType = typeof(OrbFill);
}

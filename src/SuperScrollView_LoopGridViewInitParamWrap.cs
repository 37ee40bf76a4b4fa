/*
 * Exposes LoopGridViewInitParam to Lua scripts through LuaInterface. Register builds a table of
 * callable methods and a table of field accessors, then passes both to LuaScriptMgr.RegisterLib
 * under the name "LoopGridViewInitParam". Each callback reads its arguments from the Lua stack L
 * and returns the number of values it pushed back. The getters and setters share one pattern:
 * fetch the wrapped object at stack slot 1, raise a Lua error if it is missing, then read or write
 * one float field.
 */
using System;
using LuaInterface;
using SuperScrollView;

public class SuperScrollView_LoopGridViewInitParamWrap
{
	public static void Register(IntPtr L)
	{
		// Functions callable on the Lua class table; "New" is routed to the constructor wrapper
		// below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CopyDefaultInitParam", CopyDefaultInitParam),
			new LuaMethod("New", _CreateSuperScrollView_LoopGridViewInitParam),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter and a setter, so Lua reads of and assignments to these names
		// reach the C# fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mSmoothDumpRate", get_mSmoothDumpRate, set_mSmoothDumpRate),
			new LuaField("mSnapFinishThreshold", get_mSnapFinishThreshold, set_mSnapFinishThreshold),
			new LuaField("mSnapVecThreshold", get_mSnapVecThreshold, set_mSnapVecThreshold),
		};

		// The final argument names System.Object as the base type recorded for the registered
		// class.
		LuaScriptMgr.RegisterLib(L, "LoopGridViewInitParam", typeof(SuperScrollView.LoopGridViewInitParam), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopGridViewInitParam(IntPtr L)
	{
		// Only a call with no arguments constructs an object; any argument raises a Lua error
		// instead, and returning 1 tells Lua that one value was pushed.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			SuperScrollView.LoopGridViewInitParam obj = new SuperScrollView.LoopGridViewInitParam();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SuperScrollView.LoopGridViewInitParam.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
        LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSmoothDumpRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		// A null here means slot 1 held no usable LoopGridViewInitParam. A plain Lua table is
		// reported as an unknown member, and anything else as indexing nil.
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSmoothDumpRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSmoothDumpRate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mSmoothDumpRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSnapFinishThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSnapFinishThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSnapFinishThreshold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mSnapFinishThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSnapVecThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSnapVecThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSnapVecThreshold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mSnapVecThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSmoothDumpRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		
		// Setters use the same guard as the getters, so a bad receiver gets the same error
		// messages.
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSmoothDumpRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSmoothDumpRate on a nil value");
			}
		}

		// The new value is read from stack slot 3 and cast down to a single-precision float, so a
		// Lua value of 0.1 is stored as about 0.1000000015. Returning 0 means nothing is pushed
		// back.
		obj.mSmoothDumpRate = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSnapFinishThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSnapFinishThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSnapFinishThreshold on a nil value");
			}
		}

		obj.mSnapFinishThreshold = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSnapVecThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewInitParam obj = (SuperScrollView.LoopGridViewInitParam)o;
		
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSnapVecThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSnapVecThreshold on a nil value");
			}
		}

		obj.mSnapVecThreshold = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyDefaultInitParam(IntPtr L)
	{
		// Exactly zero Lua arguments are required before the class is asked for its default
		// parameters and the result is pushed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SuperScrollView.LoopGridViewInitParam o = SuperScrollView.LoopGridViewInitParam.CopyDefaultInitParam();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Cached Type pushed by GetClassType; as a static field initializer it is set before any
	/// callback can run.
	/// </summary>
	static System.Type classType = typeof(SuperScrollView.LoopGridViewInitParam);
}

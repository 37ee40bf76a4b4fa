/*
 * Exposes LoopGridViewSettingParam to Lua scripts under the name LoopGridViewSettingParam, with a
 * constructor, a type query and getter/setter pairs for five fields. Each accessor is a native
 * callback that reads the target object from Lua stack slot 1 and raises a Lua error when no
 * object is found there. It then either pushes the field's value or stores a value read from the
 * stack. Register must run against a Lua state before scripts can call New or touch the fields,
 * and every callback returns how many results it left on the stack.
 */
using System;
using LuaInterface;

public class SuperScrollView_LoopGridViewSettingParamWrap
{
	/// <summary>
	/// Cached once so that each GetClassType call pushes the same Type instance.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopGridViewSettingParam);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSuperScrollView_LoopGridViewSettingParam),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs the Lua-visible member name with its getter and setter; a script
		// indexing any other name gets no accessor from this table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mItemSize", get_mItemSize, set_mItemSize),
			new LuaField("mPadding", get_mPadding, set_mPadding),
			new LuaField("mItemPadding", get_mItemPadding, set_mItemPadding),
			new LuaField("mGridFixedType", get_mGridFixedType, set_mGridFixedType),
			new LuaField("mFixedRowOrColumnCount", get_mFixedRowOrColumnCount, set_mFixedRowOrColumnCount),
		};

		// System.Object is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "LoopGridViewSettingParam", typeof(SuperScrollView.LoopGridViewSettingParam), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a callback on
	/// ahead-of-time compiled runtimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopGridViewSettingParam(IntPtr L)
	{
		// Only the argument-free constructor is bound; for example, New(5) leaves one value on the
		// stack, so top is 1 and the error branch runs.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			SuperScrollView.LoopGridViewSettingParam obj = new SuperScrollView.LoopGridViewSettingParam();
			LuaScriptMgr.PushObject(L, obj);
			// One result, the new object, is left on the stack for the script.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SuperScrollView.LoopGridViewSettingParam.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the static Type, not an instance, so scripts can compare or reflect on it.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mItemSize(IntPtr L)
	{
		// For a Lua expression such as p.mItemSize, the receiver p arrives in stack slot 1.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			// A table in slot 1 that yields no object means the member name was not found, while
			// anything else means the receiver itself was nil or not an object.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemSize on a nil value");
			}
		}

		// Boxing to System.Object lets PushVarObject choose the Lua representation from the
		// field's runtime type.
		LuaScriptMgr.PushVarObject(L, (System.Object)obj.mItemSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mPadding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mPadding on a nil value");
			}
		}

		// Same push path as mItemSize, so the runtime type of mPadding decides what Lua receives.
		LuaScriptMgr.PushVarObject(L, (System.Object)obj.mPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mItemPadding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemPadding on a nil value");
			}
		}

		LuaScriptMgr.PushVarObject(L, (System.Object)obj.mItemPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mGridFixedType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mGridFixedType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mGridFixedType on a nil value");
			}
		}

		// The field is boxed like the others, so the Lua value depends on PushVarObject's handling
		// of its runtime type.
		LuaScriptMgr.PushVarObject(L, (System.Object)obj.mGridFixedType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mFixedRowOrColumnCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mFixedRowOrColumnCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mFixedRowOrColumnCount on a nil value");
			}
		}

		// One result is returned, the field's value.
		LuaScriptMgr.PushVarObject(L, (System.Object)obj.mFixedRowOrColumnCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mItemSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemSize on a nil value");
			}
		}

		// In a field assignment, slot 2 holds the member name and slot 3 the new value, so the
		// value is read from 3; returning 0 leaves nothing on the stack.
		obj.mItemSize = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPadding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mPadding on a nil value");
			}
		}

		// Reads the assigned value from slot 3, past the receiver and the member name.
		obj.mPadding = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mItemPadding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mItemPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mItemPadding on a nil value");
			}
		}

		obj.mItemPadding = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mGridFixedType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mGridFixedType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mGridFixedType on a nil value");
			}
		}

		// Same slot layout as the other setters: receiver at 1, member name at 2, value at 3.
		obj.mGridFixedType = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mFixedRowOrColumnCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopGridViewSettingParam obj = (SuperScrollView.LoopGridViewSettingParam)o;

		if(obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mFixedRowOrColumnCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mFixedRowOrColumnCount on a nil value");
			}
		}

		// Last setter; it follows the same slot layout and returns no results.
		obj.mFixedRowOrColumnCount = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}
}

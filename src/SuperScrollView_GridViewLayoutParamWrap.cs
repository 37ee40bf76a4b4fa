/*
 * Registers GridViewLayoutParam with a Lua state so that Lua can build one with New() and read or
 * write its five fields by name. Every getter and setter fetches the instance through Self, which
 * turns a missing instance into a Lua error. Each setter converts the Lua value at stack slot 3
 * into the field's C# type.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes GridViewLayoutParam to Lua as "GridViewLayoutParam", which LoopStaggeredGridView.InitListView
/// takes: a constructor, a type query and its fields, each with a getter and a setter.
/// </summary>
public class SuperScrollView_GridViewLayoutParamWrap
{
	static Type classType = typeof(SuperScrollView.GridViewLayoutParam);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSuperScrollView_GridViewLayoutParam),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("mColumnOrRowCount", get_mColumnOrRowCount, set_mColumnOrRowCount),
			new LuaField("mItemWidthOrHeight", get_mItemWidthOrHeight, set_mItemWidthOrHeight),
			new LuaField("mPadding1", get_mPadding1, set_mPadding1),
			new LuaField("mPadding2", get_mPadding2, set_mPadding2),
			new LuaField("mCustomColumnOrRowOffsetArray", get_mCustomColumnOrRowOffsetArray, set_mCustomColumnOrRowOffsetArray),
		};

		// System.Object is given as the base type here, while the UI wraps in this document give
		// MonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "GridViewLayoutParam", typeof(SuperScrollView.GridViewLayoutParam), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_GridViewLayoutParam(IntPtr L)
	{
		// New takes no arguments. GridViewLayoutParam.New() works, but GridViewLayoutParam:New()
		// passes the table as slot 1 and so reaches the error below.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new SuperScrollView.GridViewLayoutParam());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: SuperScrollView.GridViewLayoutParam.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static SuperScrollView.GridViewLayoutParam Self(IntPtr L, string name)
	{
		// Slot 1 holds the Lua value the field was looked up on. GetLuaObject maps it back to the
		// C# instance, and a null result is reported below.
		SuperScrollView.GridViewLayoutParam obj = (SuperScrollView.GridViewLayoutParam)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A table in slot 1 is reported as lacking the member, and any other value as nil
			// being indexed; both messages carry the field name.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + name);
			else
				LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
		}

		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mColumnOrRowCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "mColumnOrRowCount").mColumnOrRowCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mItemWidthOrHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "mItemWidthOrHeight").mItemWidthOrHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mPadding1(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "mPadding1").mPadding1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mPadding2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "mPadding2").mPadding2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mCustomColumnOrRowOffsetArray(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, Self(L, "mCustomColumnOrRowOffsetArray").mCustomColumnOrRowOffsetArray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mColumnOrRowCount(IntPtr L)
	{
		// GetNumber gives a double and the cast truncates toward zero, so 3.9 from Lua stores 3
		// and -2.5 stores -2.
		Self(L, "mColumnOrRowCount").mColumnOrRowCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mItemWidthOrHeight(IntPtr L)
	{
		Self(L, "mItemWidthOrHeight").mItemWidthOrHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPadding1(IntPtr L)
	{
		Self(L, "mPadding1").mPadding1 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mPadding2(IntPtr L)
	{
		Self(L, "mPadding2").mPadding2 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mCustomColumnOrRowOffsetArray(IntPtr L)
	{
		// Converts the Lua value at slot 3 into a float array and replaces the field with it,
		// rather than writing into the old array.
		Self(L, "mCustomColumnOrRowOffsetArray").mCustomColumnOrRowOffsetArray = LuaScriptMgr.GetArrayNumber<float>(L, 3);
		return 0;
	}
}

/*
 * Exposes PackageFileItem to Lua as PackageFileItem, with System.Object as its base. It is a plain
 * object holding a string name and a byte array data. Unlike the component wrappers, New really
 * constructs an instance, but only when called with no arguments. Its members are then filled
 * through the name and data setters. No __eq entry is registered for this type.
 */
using System;
using LuaInterface;

public class PackageFileItemWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreatePackageFileItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
			new LuaField("data", get_data, set_data),
		};

		LuaScriptMgr.RegisterLib(L, "PackageFileItem", typeof(PackageFileItem), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePackageFileItem(IntPtr L)
	{
		// lua_gettop counts the values on the stack. Passing any argument, even nil, makes the
		// count 1 and reaches the error branch.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			PackageFileItem obj = new PackageFileItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: PackageFileItem.New");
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
	static int get_name(IntPtr L)
	{
		PackageFileItem obj = (PackageFileItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A plain Lua table in slot 1 gets the unknown-member message; any other unresolved
			// value gets the nil-index message.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		PackageFileItem obj = (PackageFileItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}

		// data goes through PushArray, the same call PackageFileWrap uses for the byte arrays that
		// FindFile returns.
		LuaScriptMgr.PushArray(L, obj.data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		PackageFileItem obj = (PackageFileItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		// The string read from slot 3 replaces name.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		PackageFileItem obj = (PackageFileItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}

		// GetArrayNumber<Byte> converts the Lua value in slot 3 into a byte array that replaces
		// data wholesale.
		obj.data = LuaScriptMgr.GetArrayNumber<System.Byte>(L, 3);
		return 0;
	}

	static System.Type classType = typeof(PackageFileItem);
}

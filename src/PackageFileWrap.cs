/*
 * Exposes PackageFile to Lua: a named, versioned object that holds PackageFileItem entries.
 * Scripts create one with New, fill it through Load or AddFile, read it back with GetFiles,
 * GetFile, GetFileCount or FindFile, and write it out with Save. Each instance method resolves its
 * receiver from slot 1 through GetNetObjectSelf before reading further arguments. Load and Save
 * choose among PackageFile overloads by testing the type of slot 2 in a fixed order.
 */
using System;
using LuaInterface;

public class PackageFileWrap
{
	public static void Register(IntPtr L)
	{
		// Instance methods share this table with the static New and GetClassType. Instance calls
		// expect the receiver in slot 1, as a colon call supplies it.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Load", Load),
			new LuaMethod("Save", Save),
			new LuaMethod("GetFiles", GetFiles),
			new LuaMethod("GetFileCount", GetFileCount),
			new LuaMethod("GetFile", GetFile),
			new LuaMethod("FindFile", FindFile),
			new LuaMethod("AddFile", AddFile),
			new LuaMethod("RemoveFile", RemoveFile),
			new LuaMethod("New", _CreatePackageFile),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
			new LuaField("version", get_version, set_version),
		};

		LuaScriptMgr.RegisterLib(L, "PackageFile", typeof(PackageFile), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePackageFile(IntPtr L)
	{
		// Only a call with no arguments constructs an instance; any argument leads to the error.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			PackageFile obj = new PackageFile();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: PackageFile.New");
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
		PackageFile obj = (PackageFile)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_version(IntPtr L)
	{
		PackageFile obj = (PackageFile)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name version");
			else
				LuaDLL.luaL_error(L, "attempt to index version on a nil value");
		}

		LuaScriptMgr.Push(L, obj.version);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		PackageFile obj = (PackageFile)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name name");
			else
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
		}

		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_version(IntPtr L)
	{
		PackageFile obj = (PackageFile)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name version");
			else
				LuaDLL.luaL_error(L, "attempt to index version on a nil value");
		}

		// The cast truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
		obj.version = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		// The count includes the receiver, so a valid Load call has a count of 2: the object and
		// one source.
		int count = LuaDLL.lua_gettop(L);

		// Overloads are tried in the order string, byte array, MemoryStream. The first type check
		// that passes decides which Load runs.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 2, typeof(string)))
		{
			PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.Load(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 2, typeof(byte[])))
		{
			PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
			byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
			obj.Load(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 2, typeof(System.IO.MemoryStream)))
		{
			PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
			// The MemoryStream is fetched from slot 2 with GetLuaObject and cast directly.
			System.IO.MemoryStream arg0 = (System.IO.MemoryStream)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Load(arg0);
			return 0;
		}
		else
		{
			// Any other count, such as pk:Load() or pk:Load(a, b), or an argument type none of the
			// checks accept, ends here with an error naming PackageFile.Load.
			LuaDLL.luaL_error(L, "invalid arguments to method: PackageFile.Load");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Save accepts a path string or a Stream. The string test runs first.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 2, typeof(string)))
		{
			PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			obj.Save(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 2, typeof(System.IO.Stream)))
		{
			PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
			System.IO.Stream arg0 = (System.IO.Stream)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Save(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: PackageFile.Save");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFiles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		// The whole entry array is pushed as a single result.
		PackageFileItem[] o = obj.GetFiles();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		int o = obj.GetFileCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		// The index is truncated to int, so GetFile(1.8) passes 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		PackageFileItem o = obj.GetFile(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		// The entry name is read with GetLuaString, and the matching bytes come back through
		// PushArray.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		byte[] o = obj.FindFile(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFile(IntPtr L)
	{
		// Three slots are required: the receiver, the entry name and the byte contents.
		LuaScriptMgr.CheckArgsCount(L, 3);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		byte[] arg1 = LuaScriptMgr.GetArrayNumber<byte>(L, 3);
		obj.AddFile(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackageFile obj = (PackageFile)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackageFile");
		// Truncated the same way as in GetFile, so RemoveFile(2.9) passes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveFile(arg0);
		return 0;
	}

	/// <summary>
	/// GetClassType pushes this type; it is set once when the class is initialised.
	/// </summary>
	static System.Type classType = typeof(PackageFile);
}

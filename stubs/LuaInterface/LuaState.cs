// Stands in for ulua's LuaInterface.LuaState: one Lua 5.1 state with the standard libraries, and the single
// trampoline through which every C# function is called from Lua. The trampoline catches every exception
// (LuaDLL.luaL_error throws LuaException) and returns a marker plus the message; the Lua wrapper around
// each C# function (PushWrap's function makes it) turns that into error(msg). So no Lua error ever longjmps across .NET frames, and C# enters Lua
// only through lua_pcall.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
	public class LuaState
	{
		public IntPtr L;

		// Every delegate handed to native code stays here for the life of the process.
		static readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
		static readonly List<int> levels = new List<int>();
		static readonly Dictionary<LuaCSFunction, int> funcIndex = new Dictionary<LuaCSFunction, int>();
		static readonly LuaCSFunction trampoline = Trampoline;
		static readonly IntPtr trampolinePtr = Marshal.GetFunctionPointerForDelegate(trampoline);

		// The value the trampoline returns first when the C# function raised; no script can make it.
		static readonly IntPtr MARK = (IntPtr)0x4C5541;
		int wrapRef;

		const string boot = @"
local MARK = ...
local rawequal, error, select = rawequal, error, select
local function chk(...)
	if rawequal((...), MARK) then error(select(2, ...), 0) end
	return ...
end
return function(f) return function(...) return chk(f(...)) end end
";

		public LuaState()
		{
			L = LuaDLL.luaL_newstate();
			LuaDLL.luaL_openlibs(L);
			LuaDLL.lua_pushlightuserdata(L, MARK);
			DoBoot(boot, 1, 1);
			wrapRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
		}

		/// <summary>Runs a chunk of the binding's own with the nArgs values on top of the stack as its `...`,
		/// and leaves its nResults results on the stack.</summary>
		public void DoBoot(string code, int nArgs, int nResults)
		{
			if (LuaDLL.luaL_loadbuffer(L, Encoding.UTF8.GetBytes(code), "=binding") != 0)
				throw new LuaException(LuaDLL.lua_tostring(L, -1));
			LuaDLL.lua_insert(L, -1 - nArgs);
			if (LuaDLL.lua_pcall(L, nArgs, nResults, 0) != 0)
				throw new LuaException(LuaDLL.lua_tostring(L, -1));
		}

		/// <summary>Pushes the function that turns a raw C closure into one that raises its errors in Lua.</summary>
		public void PushWrap()
		{
			LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, wrapRef);
		}

		/// <summary>Pushes the raw C closure for f. level is the stack level whose position prefixes its
		/// error messages (2 when called through the wrapper by a script, 3 when called from a metamethod).</summary>
		public static void PushCSFunction(IntPtr L, LuaCSFunction f, int level)
		{
			int idx;
			lock (funcs)
			{
				if (!funcIndex.TryGetValue(f, out idx) || levels[idx] != level)
				{
					idx = funcs.Count;
					funcs.Add(f);
					levels.Add(level);
					funcIndex[f] = idx;
				}
			}
			LuaDLL.lua_pushnumber(L, idx);
			LuaDLL.lua_pushcclosure(L, trampolinePtr, 1);
		}

		/// <summary>How many C# functions called from Lua are running now.</summary>
		public static int CallDepth { get; private set; }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Trampoline(IntPtr L)
		{
			int idx = (int)LuaDLL.lua_tonumber(L, LuaDLL.lua_upvalueindex(1));
			CallDepth++;
			try
			{
				return funcs[idx](L);
			}
			catch (Exception e)
			{
				string msg = e is LuaException ? e.Message : e.ToString();
				LuaDLL.luaL_where(L, levels[idx]);
				string where = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_pushlightuserdata(L, MARK);
				LuaDLL.lua_pushstring(L, where + msg);
				return 2;
			}
			finally
			{
				CallDepth--;
			}
		}

		public LuaFunction GetFunction(string name)
		{
			LuaDLL.lua_pushstring(L, name);
			LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
			if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TFUNCTION)
			{
				LuaDLL.lua_pop(L, 1);
				return null;
			}
			return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this);
		}

		/// <summary>Runs a chunk; returns its results, or throws LuaScriptException with Lua's message
		/// (positions read "chunkName:line:").</summary>
		public object[] DoString(string chunk, string chunkName = "chunk")
		{
			return DoBuffer(Encoding.UTF8.GetBytes(chunk), chunkName);
		}

		public object[] DoBuffer(byte[] chunk, string chunkName)
		{
			int top = LuaDLL.lua_gettop(L);
			if (LuaDLL.luaL_loadbuffer(L, chunk, "@" + chunkName) != 0)
			{
				string msg = LuaDLL.lua_tostring(L, -1);
				LuaDLL.lua_settop(L, top);
				throw new LuaScriptException(msg);
			}
			return LuaFunction.CallPushed(L, top, 0);
		}

		public void Close()
		{
			if (L == IntPtr.Zero) return;
			LuaDLL.lua_close(L);
			L = IntPtr.Zero;
		}
	}

	/// <summary>A Lua error that reached C# through lua_pcall; thrown on through a C# function called
	/// from Lua, it becomes a Lua error again with the same message.</summary>
	public class LuaScriptException : LuaException
	{
		public LuaScriptException(string msg) : base(msg) { }
	}
}

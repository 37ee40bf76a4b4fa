// Stands in for ulua's LuaInterface.LuaFunction: a Lua function held by a registry reference, so it stays
// valid after the wrap that read it returns. Calls go through lua_pcall; a Lua error comes back as
// LuaScriptException.
using System;

namespace LuaInterface
{
	public partial class LuaFunction
	{
		readonly int reference;
		readonly LuaState state;

		public LuaFunction(int reference, LuaState state)
		{
			this.reference = reference;
			this.state = state;
		}

		IntPtr L
		{
			get
			{
				if (state.L == IntPtr.Zero) throw new LuaScriptException("the Lua state of this function is closed");
				return state.L;
			}
		}

		internal void Push(IntPtr L)
		{
			LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
		}

		/// <summary>Calls the function with args pushed by their runtime types; returns its results.</summary>
		public object[] Call(params object[] args)
		{
			IntPtr L = this.L;
			int n = args == null ? 0 : args.Length;
			LuaDLL.lua_checkstack(L, n + 4);
			int top = LuaDLL.lua_gettop(L);
			Push(L);
			for (int i = 0; i < n; i++)
				LuaScriptMgr.PushVarObject(L, args[i]);
			return CallPushed(L, top, n);
		}

		/// <summary>Calls the function and nArgs arguments above stack slot top; returns the results and
		/// leaves the stack at top.</summary>
		internal static object[] CallPushed(IntPtr L, int top, int nArgs)
		{
			PCallRaw(L, top, nArgs);
			LuaDLL.lua_checkstack(L, 4);
			int n = LuaDLL.lua_gettop(L) - top;
			object[] r = new object[n];
			for (int i = 0; i < n; i++)
				r[i] = LuaScriptMgr.GetVarObject(L, top + 1 + i);
			LuaDLL.lua_settop(L, top);
			return r;
		}

		static void PCallRaw(IntPtr L, int top, int nArgs)
		{
			if (LuaDLL.lua_pcall(L, nArgs, LuaDLL.LUA_MULTRET, 0) != 0)
			{
				string msg = LuaDLL.lua_tostring(L, -1) ?? "(error object is not a string)";
				LuaDLL.lua_settop(L, top);
				throw new LuaScriptException(msg);
			}
		}

		/// <summary>Records the stack top and pushes the function; push the arguments, then PCall, then EndPCall.</summary>
		public int BeginPCall()
		{
			IntPtr L = this.L;
			LuaDLL.lua_checkstack(L, 8);
			int top = LuaDLL.lua_gettop(L);
			Push(L);
			return top;
		}

		public void PCall(int top, int nArgs)
		{
			PCallRaw(L, top, nArgs);
		}

		public void EndPCall(int top)
		{
			LuaDLL.lua_settop(L, top);
		}
	}

	/// <summary>Stands in for ulua's LuaTable: a Lua table held by a registry reference.</summary>
	public partial class LuaTable
	{
		readonly int reference;
		readonly LuaState state;

		public LuaTable(int reference, LuaState state)
		{
			this.reference = reference;
			this.state = state;
		}

		internal void Push(IntPtr L)
		{
			LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
		}
	}
}

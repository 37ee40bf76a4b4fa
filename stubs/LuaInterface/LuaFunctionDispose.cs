// Stands in for ulua's LuaFunction.Dispose (LuaHelper.RemoveLuaFuncion): gives the function's registry
// reference back to Lua, once.
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
	public partial class LuaFunction : IDisposable
	{
		bool disposed;

		[DllImport("liblua5.1.so.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void luaL_unref(IntPtr L, int t, int reference);

		public void Dispose()
		{
			if (disposed || state.L == IntPtr.Zero) return;
			disposed = true;
			luaL_unref(state.L, LuaDLL.LUA_REGISTRYINDEX, reference);
		}
	}
}

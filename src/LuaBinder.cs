using System;

/// <summary>
/// Registers every wrap in the build with the Lua state; LuaScriptMgr.Start calls it once.
/// </summary>
public static class LuaBinder
{
	public static void Bind(IntPtr L)
	{
		PackageFileWrap.Register(L);
		PackageFileItemWrap.Register(L);
	}
}

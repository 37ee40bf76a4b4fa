using System;

/// <summary>
/// Registers every wrap in the build with the Lua state; LuaScriptMgr.Start calls it once.
/// </summary>
public static class LuaBinder
{
	public static void Bind(IntPtr L)
	{
		OrbFillWrap.Register(L);
		PackageFileWrap.Register(L);
		PackageFileItemWrap.Register(L);
		SuperScrollView_LoopListView2Wrap.Register(L);
		SuperScrollView_LoopListViewItem2Wrap.Register(L);
		SuperScrollView_LoopGridViewWrap.Register(L);
		SuperScrollView_LoopGridViewItemWrap.Register(L);
		SuperScrollView_LoopGridViewInitParamWrap.Register(L);
		SuperScrollView_LoopGridViewSettingParamWrap.Register(L);
		SuperScrollView_LoopStaggeredGridViewWrap.Register(L);
		SuperScrollView_LoopStaggeredGridViewItemWrap.Register(L);
		UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
	}
}

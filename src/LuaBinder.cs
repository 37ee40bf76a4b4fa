/*
 * Hands one Lua state pointer to a fixed list of wrap classes by calling each one's static
 * Register method in turn. Bind keeps no state and returns nothing, so the whole effect is
 * whatever each Register does with L.
 */
using System;

/// <summary>
/// Registers every wrap in the build with the Lua state; LuaScriptMgr.Start calls it once.
/// </summary>
public static class LuaBinder
{
	/// <summary>
	/// L is passed unchanged to every Register call below. Bind neither checks it nor catches
	/// exceptions, so a Register that throws stops all the calls after it.
	/// </summary>
	public static void Bind(IntPtr L)
	{
		OrbFillWrap.Register(L);
		LuaHelperWrap.Register(L);
		PackageFileWrap.Register(L);
		PackageFileItemWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		GameMainWrap.Register(L);
		ObjectFactoryWrap.Register(L);
		UnityEngine_Events_UnityEvent_int_boolWrap.Register(L);
		UnityEngine_Events_UnityEvent_stringWrap.Register(L);
		OrbAnimatorWrap.Register(L);
		FileDialogWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		GUIEmojiTextWrap.Register(L);
		GUIToggleGroupWrap.Register(L);
		GUIToggleGroup_GUIToggleGroupEventWrap.Register(L);
		com_zenveren_C_JuLiangSDKAgentWrap.Register(L);
		com_zenveren_C_ReYunAgentWrap.Register(L);
		com_zenveren_Zenveren_WebViewAgentWrap.Register(L);
		com_zenveren_xiguSDKAgentWrap.Register(L);
		SuperScrollView_LoopListView2Wrap.Register(L);
		SuperScrollView_LoopListViewItem2Wrap.Register(L);
		SuperScrollView_LoopGridViewWrap.Register(L);
		SuperScrollView_LoopGridViewItemWrap.Register(L);
		SuperScrollView_LoopGridViewInitParamWrap.Register(L);
		SuperScrollView_LoopGridViewSettingParamWrap.Register(L);
		SuperScrollView_LoopStaggeredGridViewWrap.Register(L);
		SuperScrollView_LoopStaggeredGridViewItemWrap.Register(L);
		SuperScrollView_GridViewLayoutParamWrap.Register(L);
		UnityEngine_UI_LoopScrollRectWrap.Register(L);
		UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
		// Bind calls only the classes listed here, so a new wrap needs its own Register line.
		MapCreateMgrWrap.Register(L);
	}
}

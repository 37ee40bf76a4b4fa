/*
 * Exposes the static LuaHelper API and four of its static fields to Lua scripts through
 * LuaInterface. Register builds one array that maps Lua names to callbacks and another that maps
 * field names to getter and setter callbacks, then hands both to LuaScriptMgr.RegisterLib under
 * the Lua name "LuaHelper". Each callback reads its arguments off the Lua stack by position,
 * converts them to .NET types, calls the matching LuaHelper member and pushes any result back. The
 * int each callback returns is the number of values it left for Lua, following the Lua C function
 * convention. Overloaded entries branch on lua_gettop and, where two overloads take the same
 * number of arguments, on argument types, raising a Lua error when no branch fits.
 */
using System;
using LuaInterface;

public class LuaHelperWrap
{
	/// <summary>
	/// Holds the Type pushed by GetClassType. It is the only field in this class, and nothing here
	/// assigns it after initialization.
	/// </summary>
	private static Type classType = typeof(LuaHelper);

	/// <summary>
	/// Lua code can reach these callbacks only after this has run against its state. The strings in
	/// the tables, not the C# method names, are the API that scripts see. Renaming a C# callback
	/// leaves scripts working as long as the string stays the same, and a LuaHelper member gets no
	/// Lua binding until it has both an entry here and a callback below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each Lua name maps to exactly one callback. Overloaded helpers such as Load,
		// Instantiate, Action and SetPos therefore pick their LuaHelper overload inside the
		// callback at call time, from the argument count and types. "New" is bound to
		// _CreateLuaHelper, so the Lua name and the C# name differ for the constructor.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("RemoveLuaFuncion", RemoveLuaFuncion),
			new LuaMethod("Xor", Xor),
			new LuaMethod("ClientReset", ClientReset),
			new LuaMethod("NameToLayer", NameToLayer),
			new LuaMethod("DOTweenCallback", DOTweenCallback),
			new LuaMethod("SetOnMovieOver", SetOnMovieOver),
			new LuaMethod("SetOnClick", SetOnClick),
			new LuaMethod("ActionTouchDirType", ActionTouchDirType),
			new LuaMethod("UnityActionIntBool", UnityActionIntBool),
			new LuaMethod("UnityActionBool", UnityActionBool),
			new LuaMethod("UnityActionFloat", UnityActionFloat),
			new LuaMethod("UnityActionString", UnityActionString),
			new LuaMethod("UnityAction2Obj", UnityAction2Obj),
			new LuaMethod("UnityActionDictionary", UnityActionDictionary),
			new LuaMethod("UnityActionStringInt", UnityActionStringInt),
			new LuaMethod("UnityAction", UnityAction),
			new LuaMethod("ActionDragItem", ActionDragItem),
			new LuaMethod("Action", Action),
			new LuaMethod("PolyNavAgentAction", PolyNavAgentAction),
			new LuaMethod("TweeneronComplete", TweeneronComplete),
			new LuaMethod("SetEase", SetEase),
			new LuaMethod("ActionGameObjectVector2", ActionGameObjectVector2),
			new LuaMethod("ActionTransformInt", ActionTransformInt),
			new LuaMethod("ActionGameObject", ActionGameObject),
			new LuaMethod("ActionObject", ActionObject),
			new LuaMethod("ActionMsg", ActionMsg),
			new LuaMethod("UnityActionInt", UnityActionInt),
			new LuaMethod("deleteCache", deleteCache),
			new LuaMethod("FileExist", FileExist),
			new LuaMethod("ActionBool", ActionBool),
			new LuaMethod("CommonEventHandler", CommonEventHandler),
			new LuaMethod("ClearAllChildren", ClearAllChildren),
			new LuaMethod("ClearAllChildrenImmediate", ClearAllChildrenImmediate),
			new LuaMethod("LoadMap", LoadMap),
			new LuaMethod("StartCoroutine", StartCoroutine),
			new LuaMethod("StartCoroutine2", StartCoroutine2),
			new LuaMethod("Load", Load),
			new LuaMethod("Instantiate", Instantiate),
			new LuaMethod("LoadGo", LoadGo),
			new LuaMethod("hasAnimation", hasAnimation),
			new LuaMethod("getAnimationTime", getAnimationTime),
			new LuaMethod("removeBattleEffectCallback", removeBattleEffectCallback),
			new LuaMethod("clearBattleEffectRangeCount", clearBattleEffectRangeCount),
			new LuaMethod("clearBattleEffectRange", clearBattleEffectRange),
			new LuaMethod("drawLine", drawLine),
			new LuaMethod("Effect_PlayInParent", Effect_PlayInParent),
			new LuaMethod("Effect_delayHide", Effect_delayHide),
			new LuaMethod("AddComponentMeshCollider", AddComponentMeshCollider),
			new LuaMethod("AddComponentBoxCollider", AddComponentBoxCollider),
			new LuaMethod("AddComponentSphereCollider", AddComponentSphereCollider),
			new LuaMethod("GetMeshBoundSize", GetMeshBoundSize),
			new LuaMethod("LoadPackageFileAsync", LoadPackageFileAsync),
			new LuaMethod("httpRequest", httpRequest),
			new LuaMethod("httpRequest2", httpRequest2),
			new LuaMethod("httpRequest3", httpRequest3),
			new LuaMethod("genLong", genLong),
			new LuaMethod("SetActiveRecursively", SetActiveRecursively),
			new LuaMethod("GetSkinnedMeshRendererRootBoneTran", GetSkinnedMeshRendererRootBoneTran),
			new LuaMethod("Print", Print),
			new LuaMethod("getNetType", getNetType),
			new LuaMethod("getWifiSignalStrength", getWifiSignalStrength),
			new LuaMethod("getBatteryLevel", getBatteryLevel),
			new LuaMethod("getAvailMemory", getAvailMemory),
			new LuaMethod("getTotalMemory", getTotalMemory),
			new LuaMethod("getStorgePath", getStorgePath),
			new LuaMethod("getTimeZoneOffset", getTimeZoneOffset),
			new LuaMethod("showChildren", showChildren),
			new LuaMethod("defineColor", defineColor),
			new LuaMethod("internetReachability", internetReachability),
			new LuaMethod("getIpAddress", getIpAddress),
			new LuaMethod("IntToObject", IntToObject),
			new LuaMethod("AddMissingComponent", AddMissingComponent),
			new LuaMethod("SetAchorPos", SetAchorPos),
			new LuaMethod("listOptionDataAdd", listOptionDataAdd),
			new LuaMethod("listOptionDataRemove", listOptionDataRemove),
			new LuaMethod("SetRenderTexture", SetRenderTexture),
			new LuaMethod("emojiText", emojiText),
			new LuaMethod("getEmojiText", getEmojiText),
			new LuaMethod("getAtlas", getAtlas),
			new LuaMethod("getSprite", getSprite),
			new LuaMethod("S_init_spriteAtlas2Texture", S_init_spriteAtlas2Texture),
			new LuaMethod("S_GetSpriteAtlasToTexture2D", S_GetSpriteAtlasToTexture2D),
			new LuaMethod("ChangeCloth", ChangeCloth),
			new LuaMethod("FindObjectRecursively", FindObjectRecursively),
			new LuaMethod("FindObject", FindObject),
			new LuaMethod("GetSystemMemorySize", GetSystemMemorySize),
			new LuaMethod("GetOperatingSystem", GetOperatingSystem),
			new LuaMethod("setCurNetworkType", setCurNetworkType),
			new LuaMethod("GetNetWorkType", GetNetWorkType),
			new LuaMethod("floatGradual", floatGradual),
			new LuaMethod("SpriteRendererAlphaGradual", SpriteRendererAlphaGradual),
			new LuaMethod("doLocalPingPongX", doLocalPingPongX),
			new LuaMethod("doLocalPingPongY", doLocalPingPongY),
			new LuaMethod("doLocalPingPongZ", doLocalPingPongZ),
			new LuaMethod("doPingPongX", doPingPongX),
			new LuaMethod("doPingPongY", doPingPongY),
			new LuaMethod("doPingPongZ", doPingPongZ),
			new LuaMethod("GetSpriteFromBytes", GetSpriteFromBytes),
			new LuaMethod("StartUpdateGame", StartUpdateGame),
			new LuaMethod("sendClientLog", sendClientLog),
			new LuaMethod("getWinName", getWinName),
			new LuaMethod("getWinNameCount", getWinNameCount),
			new LuaMethod("error", error),
			new LuaMethod("errorFormat", errorFormat),
			new LuaMethod("S_SetPiaoZhi", S_SetPiaoZhi),
			new LuaMethod("S_GetTextStringLength", S_GetTextStringLength),
			new LuaMethod("S_TextStringLinefeed", S_TextStringLinefeed),
			new LuaMethod("S_getFilePaths", S_getFilePaths),
			new LuaMethod("clearUINavgation", clearUINavgation),
			new LuaMethod("setSendNavigationEvents", setSendNavigationEvents),
			new LuaMethod("setIntensity", setIntensity),
			new LuaMethod("setLight", setLight),
			new LuaMethod("clearDir", clearDir),
			new LuaMethod("HttpPost", HttpPost),
			new LuaMethod("httpPost", httpPost),
			new LuaMethod("SetPos", SetPos),
			new LuaMethod("GetPos", GetPos),
			new LuaMethod("SetLocalEulerAngles", SetLocalEulerAngles),
			new LuaMethod("GetLocalEulerAngles", GetLocalEulerAngles),
			new LuaMethod("SetRot", SetRot),
			new LuaMethod("GetRot", GetRot),
			new LuaMethod("SetLocalScaleOne", SetLocalScaleOne),
			new LuaMethod("SetRotOne", SetRotOne),
			new LuaMethod("SetLocalRotOne", SetLocalRotOne),
			new LuaMethod("GetStringCharArr", GetStringCharArr),
			new LuaMethod("New", _CreateLuaHelper),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua field name with a getter callback and a setter callback. IsWifi
		// gets null in the setter slot, so this table gives it a getter only.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("battleEffectRaduis", get_battleEffectRaduis, set_battleEffectRaduis),
			new LuaField("battleEffectCount", get_battleEffectCount, set_battleEffectCount),
			new LuaField("emojitextDic", get_emojitextDic, set_emojitextDic),
			new LuaField("IsWifi", get_IsWifi, null),
		};

		// Both arrays are built on each call to Register. Calling it twice builds them a second
		// time and passes them to RegisterLib again.
		LuaScriptMgr.RegisterLib(L, "LuaHelper", typeof(LuaHelper), reg, fields, typeof(object));
	}

	/// <summary>
	/// This attribute marks the method for invocation from native code. Ahead-of-time compiled
	/// platforms need it on managed methods that are handed to native code as function pointers.
	/// Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaHelper(IntPtr L)
	{
		// Only a call with no arguments constructs an object. For example, LuaHelper.New(1) has a
		// stack top of 1, skips this branch and reaches the error.
		if (LuaDLL.lua_gettop(L) == 0)
		{
			LuaHelper obj = new LuaHelper();
			// Pushed with PushObject, the same call used below for the dictionary and list
			// results. Returning 1 tells Lua that one value was left on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// luaL_error raises a Lua error in the calling script with this message. The return 0
		// after it only gives the C# method a value on its final path.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The argument count is not checked, so any values passed are ignored. The same cached
		// Type object is pushed on every call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleEffectRaduis(IntPtr L)
	{
		// The getters read nothing from the stack. Each one pushes the static value current at the
		// moment of access, so Lua sees later changes made from C#.
		LuaScriptMgr.Push(L, LuaHelper.battleEffectRaduis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleEffectCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaHelper.battleEffectCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_emojitextDic(IntPtr L)
	{
		// Pushed with PushObject rather than Push, in line with the other dictionary results in
		// this file.
		LuaScriptMgr.PushObject(L, LuaHelper.emojitextDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsWifi(IntPtr L)
	{
		// IsWifi has no matching setter in the field table, so this getter is the only callback
		// bound for it.
		LuaScriptMgr.Push(L, LuaHelper.IsWifi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleEffectRaduis(IntPtr L)
	{
		// The setters read the assigned value from stack index 3 and leave slots 1 and 2 unread.
		// The int cast truncates toward zero, so assigning 2.9 stores 2 and assigning -2.9 stores
		// -2.
		LuaHelper.battleEffectRaduis = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleEffectCount(IntPtr L)
	{
		// Same index-3 read and truncation as the radius setter. Assigning 7.5 to
		// battleEffectCount stores 7.
		LuaHelper.battleEffectCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_emojitextDic(IntPtr L)
	{
		// GetNetObject is asked for the exact dictionary type, and the result is then cast to it.
		// A null result passes the cast and is stored as null. An object of another type fails the
		// cast at run time.
		LuaHelper.emojitextDic = (System.Collections.Generic.Dictionary<int, EmojiText>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, EmojiText>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveLuaFuncion(IntPtr L)
	{
		// The count check runs before any argument is read. Fixed-arity callbacks below all follow
		// this order.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetVarObject takes slot 1 as a plain object, so this entry accepts a Lua value of any
		// kind. How a non-function value is handled is decided by LuaHelper.RemoveLuaFuncion.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		LuaHelper.RemoveLuaFuncion(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Xor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are truncated to int before LuaHelper.Xor sees them. For example, Xor(5.7,
		// 3) is computed as Xor(5, 3). A number outside the int range gives an unspecified result
		// under C#'s default unchecked conversion.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = LuaHelper.Xor(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientReset(IntPtr L)
	{
		// Zero-argument actions such as this one run the count check, call the helper and return
		// 0, so the Lua caller receives no values.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaHelper.ClientReset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NameToLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The layer name is read as a string from slot 1, and the int that LuaHelper returns is
		// pushed as the only result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int o = LuaHelper.NameToLayer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOTweenCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must hold a function. LuaHelper wraps it in a DOTween TweenCallback, which is
		// pushed back so Lua can pass it to tween APIs that expect a .NET callback.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		DG.Tweening.TweenCallback o = LuaHelper.DOTweenCallback(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOnMovieOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Arguments are fetched in slot order, GameObject first and then function, before the
		// helper is called. The call returns no values, so any later notice can reach the script
		// only through the function.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaHelper.SetOnMovieOver(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOnClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The second argument stays a double, unlike most numeric arguments in this file, which
		// are narrowed to int or float.
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		LuaHelper.SetOnClick(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionTouchDirType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// This is the table-plus-function shape shared by the delegate factories below. Slot 1 is
		// read as a table and slot 2 as a function, both go to LuaHelper, and the delegate it
		// returns is pushed back as the only result. The delegate type, here Action<int>, sets the
		// arguments that C# code must supply when it invokes it.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<int> o = LuaHelper.ActionTouchDirType(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionIntBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same table-plus-function shape. It yields a UnityAction<int, bool>, so the delegate
		// suits Unity events that pass an int and a bool.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Int32, System.Boolean> o = LuaHelper.UnityActionIntBool(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a UnityAction<bool>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Boolean> o = LuaHelper.UnityActionBool(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a UnityAction<float>. Unity events that pass a float can take it
		// directly.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Single> o = LuaHelper.UnityActionFloat(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a UnityAction<string>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.String> o = LuaHelper.UnityActionString(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction2Obj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a UnityAction<object>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Object> o = LuaHelper.UnityAction2Obj(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionDictionary(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate receives a Dictionary<string, object>, so whatever invokes it
		// passes one dictionary per call.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Collections.Generic.Dictionary<System.String, System.Object>> o = LuaHelper.UnityActionDictionary(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionStringInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a UnityAction<string, int>. The string comes first and the int
		// second.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.String, System.Int32> o = LuaHelper.UnityActionStringInt(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding a parameterless UnityAction.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction o = LuaHelper.UnityAction(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionDragItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape, yielding an Action<DragItem>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<DragItem> o = LuaHelper.ActionDragItem(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Action(IntPtr L)
	{
		// The branch is chosen purely by the stack top, with no type check before reading. One
		// argument is taken as a function alone. Two arguments are taken as a table followed by a
		// function.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Single-argument form: slot 1 is read as a function, and
			// LuaHelper.Action(LuaFunction) builds the delegate.
			LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
			System.Action o = LuaHelper.Action(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			// Two-argument form: table in slot 1 and function in slot 2, as in the other
			// factories. Passing the function first in this form is not detected before the reads.
			LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
			LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
			System.Action o = LuaHelper.Action(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// Reached with zero arguments or with three or more.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.Action");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PolyNavAgentAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike most factories here, this one takes only a function, with no table. It returns a
		// parameterless Action.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		System.Action o = LuaHelper.PolyNavAgentAction(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweeneronComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The tweener is fetched with GetNetObject rather than GetUnityObject, because a DOTween
		// Tweener is an ordinary .NET object and not a UnityEngine.Object.
		DG.Tweening.Tweener arg0 = (DG.Tweening.Tweener)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Tweener));
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaHelper.TweeneronComplete(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DG.Tweening.Tweener arg0 = (DG.Tweening.Tweener)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Tweener));
		// The ease arrives as a truncated int and is passed on unchanged. Turning it into an ease
		// setting is left to LuaHelper.SetEase.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaHelper.SetEase(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionGameObjectVector2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same table-plus-function shape. The delegate is an Action<GameObject, Vector2>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<UnityEngine.GameObject, UnityEngine.Vector2> o = LuaHelper.ActionGameObjectVector2(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionTransformInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate is an Action<Transform, int>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<UnityEngine.Transform, System.Int32> o = LuaHelper.ActionTransformInt(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate is an Action<GameObject>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<UnityEngine.GameObject> o = LuaHelper.ActionGameObject(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate is an Action<object>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<System.Object> o = LuaHelper.ActionObject(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate takes five values in a fixed order, an int followed by four
		// strings, and whatever invokes it must supply all five.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<System.Int32, System.String, System.String, System.String, System.String> o = LuaHelper.ActionMsg(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityActionInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape. The delegate is a UnityAction<int>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		UnityEngine.Events.UnityAction<System.Int32> o = LuaHelper.UnityActionInt(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteCache(IntPtr L)
	{
		// Takes no arguments and pushes nothing. Whatever LuaHelper.deleteCache removes, the
		// script gets no status back from this call.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaHelper.deleteCache();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FileExist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The path is read as a string, and the bool from LuaHelper is pushed as the only result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = LuaHelper.FileExist(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActionBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same table-plus-function shape. The delegate is an Action<bool>.
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		System.Action<System.Boolean> o = LuaHelper.ActionBool(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CommonEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only a function, with no table. The CommonEventHandler delegate from LuaHelper is
		// pushed back as the single result.
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		CommonEventHandler o = LuaHelper.CommonEventHandler(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllChildren(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// ClearAllChildren and ClearAllChildrenImmediate take the same single GameObject argument.
		// They differ only in which LuaHelper method they call.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaHelper.ClearAllChildren(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllChildrenImmediate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaHelper.ClearAllChildrenImmediate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The map name is read as a string. The call returns no values to Lua.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.LoadMap(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutine(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is taken as a plain object through GetVarObject, so any Lua value is accepted
		// there. The function in slot 2 goes to LuaHelper with it.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaHelper.StartCoroutine(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutine2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		// The number sits between the object and the function. Passing the function second, as in
		// StartCoroutine, would place it in the number slot.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		LuaHelper.StartCoroutine2(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches are tried in order, and the first match wins. One argument is taken as a path
		// alone. With two arguments, a boolean in slot 2 selects the bool overload; otherwise a
		// type in slot 2 selects the Type overload. Three arguments are read as path, type and
		// bool with no type check. For example, Load("x", true) takes the second branch and
		// Load("x", someType) takes the third.
		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Object o = LuaHelper.Load(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(bool)))
		{
			// Once CheckTypes has matched slot types, this branch reads with GetString and
			// lua_toboolean instead of the GetLuaString and GetBoolean calls used in the branches
			// that skip the type check.
			string arg0 = LuaScriptMgr.GetString(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			UnityEngine.Object o = LuaHelper.Load(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(Type)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			// The Type value comes from slot 2 through GetTypeObject. A Lua value that is neither
			// a bool nor a type makes both two-argument checks fail and leads to the error.
			Type arg1 = LuaScriptMgr.GetTypeObject(L, 2);
			UnityEngine.Object o = LuaHelper.Load(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// The three-argument form is chosen by count alone. The slot order path, type, bool
			// must therefore be kept by the caller.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			Type arg1 = LuaScriptMgr.GetTypeObject(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Object o = LuaHelper.Load(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.Load");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instantiate(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both overloads take two arguments, so the type of slot 1 decides: a string selects the
		// first branch and a GameObject the second. Slot 2 must be a GameObject in both.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.GameObject)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			// GetLuaObject returns an untyped value. The cast relies on CheckTypes having already
			// matched slot 2 to GameObject.
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.GameObject o = LuaHelper.Instantiate(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(UnityEngine.GameObject)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			// This overload returns a UnityEngine.Object rather than a GameObject, but both
			// results are pushed with the same Push call.
			UnityEngine.Object o = LuaHelper.Instantiate(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.Instantiate");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches by count alone. Two arguments are a string and one bool; three arguments add a
		// second bool. No type check is made.
		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			UnityEngine.Object o = LuaHelper.LoadGo(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Object o = LuaHelper.LoadGo(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.LoadGo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The Animator is fetched with its exact type, and the name is read as a string. The bool
		// result is pushed back.
		UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Animator));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaHelper.hasAnimation(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAnimationTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same argument shape as hasAnimation. The float result is pushed back.
		UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Animator));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float o = LuaHelper.getAnimationTime(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeBattleEffectCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The GameObject in slot 1 is the only input, and nothing is returned to Lua.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaHelper.removeBattleEffectCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearBattleEffectRangeCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The int returned by LuaHelper is pushed as the only value, even though the name reads
		// like an action.
		int o = LuaHelper.clearBattleEffectRangeCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearBattleEffectRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns nothing. Its counterpart, clearBattleEffectRangeCount,
		// does return an int.
		LuaHelper.clearBattleEffectRange();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int drawLine(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// The slot order is fixed: two Vector3 values, then a Color, then a number narrowed to
		// float. The two Vector3 slots are read the same way, so swapping them is not detected
		// here.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.drawLine(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Effect_PlayInParent(IntPtr L)
	{
		// Six arguments in a fixed order: Transform, string, Vector3, Quaternion, Vector3 and a
		// number. Both Vector3 slots are read alike, so a swap between them goes unnoticed.
		LuaScriptMgr.CheckArgsCount(L, 6);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Quaternion arg3 = LuaScriptMgr.GetQuaternion(L, 4);
		UnityEngine.Vector3 arg4 = LuaScriptMgr.GetVector3(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaHelper.Effect_PlayInParent(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Effect_delayHide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		// The number in slot 2 becomes a float, and the number in slot 3 is truncated to int. For
		// example, 2.5 in slot 3 becomes 2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaHelper.Effect_delayHide(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponentMeshCollider(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The collider helpers each take a GameObject first. Only the box variant takes a second
		// argument.
		LuaHelper.AddComponentMeshCollider(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponentBoxCollider(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The extra number is narrowed to float before reaching LuaHelper.AddComponentBoxCollider.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaHelper.AddComponentBoxCollider(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponentSphereCollider(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaHelper.AddComponentSphereCollider(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMeshBoundSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The Vector3 result is pushed back as a single Lua value.
		UnityEngine.Vector3 o = LuaHelper.GetMeshBoundSize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPackageFileAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		// The wrapper returns no values. The Lua function in slot 2 is the only path by which
		// LuaHelper can hand a result back to the script.
		LuaHelper.LoadPackageFileAsync(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpRequest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches by count alone. Two arguments are a URL string and a function. A third number,
		// narrowed to float, selects the longer overload.
		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
			LuaHelper.httpRequest(arg0, arg1);
			return 0;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			LuaHelper.httpRequest(arg0, arg1, arg2);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.httpRequest");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpRequest2(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both branches take three arguments, so the type of slot 2 decides: a function selects
		// the callback overload and a boolean the other. Both checks also require a number in slot
		// 3.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(LuaFunction), typeof(float)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			// ToLuaFunction is used after the type check instead of the GetLuaFunction call used
			// in the fixed-arity wrappers.
			LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			LuaHelper.httpRequest2(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(bool), typeof(float)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			// In this branch, slot 2 is read with lua_toboolean because CheckTypes has already
			// matched it to bool.
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			LuaHelper.httpRequest2(arg0, arg1, arg2);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.httpRequest2");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpRequest3(IntPtr L)
	{
		// Four arguments: string, function, a number narrowed to float and a number truncated to
		// int. For example, 4.9 in the last slot arrives as 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.httpRequest3(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int genLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both numbers are truncated to int before the call. The Int64 that LuaHelper builds from
		// them is pushed as one value.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		Int64 o = LuaHelper.genLong(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActiveRecursively(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The flag is read with GetBoolean from slot 2, after the GameObject in slot 1.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaHelper.SetActiveRecursively(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkinnedMeshRendererRootBoneTran(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The Transform that LuaHelper returns is pushed back, and Push is called on it even when
		// it is null.
		UnityEngine.Transform o = LuaHelper.GetSkinnedMeshRendererRootBoneTran(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Print(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The message is read as a string from slot 1, and nothing is returned to Lua.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.Print(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// This and the device queries below take no arguments and push a single value from
		// LuaHelper.
		int o = LuaHelper.getNetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getWifiSignalStrength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The one input is truncated to int before it reaches LuaHelper.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = LuaHelper.getWifiSignalStrength(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBatteryLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaHelper.getBatteryLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAvailMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaHelper.getAvailMemory();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTotalMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaHelper.getTotalMemory();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getStorgePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The path string from LuaHelper is pushed as the only result.
		string o = LuaHelper.getStorgePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTimeZoneOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The offset is pushed as an int, just as LuaHelper returns it.
		int o = LuaHelper.getTimeZoneOffset();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showChildren(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		// A Transform and a bool. Nothing is returned.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaHelper.showChildren(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int defineColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The string from slot 1 goes to LuaHelper, and the Color it returns is pushed back as one
		// value.
		UnityEngine.Color o = LuaHelper.defineColor(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int internetReachability(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the int from LuaHelper as is, with no mapping applied in this wrapper.
		int o = LuaHelper.internetReachability();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getIpAddress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The address string from LuaHelper is pushed as the only result.
		string o = LuaHelper.getIpAddress();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Takes an int, truncated from the Lua number, and pushes back the int that LuaHelper
		// returns.
		int o = LuaHelper.IntToObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMissingComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The component type comes from slot 2 through GetTypeObject. The Component that LuaHelper
		// returns is pushed back.
		Type arg1 = LuaScriptMgr.GetTypeObject(L, 2);
		UnityEngine.Component o = LuaHelper.AddMissingComponent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAchorPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		// The Lua number is cast straight to AnchorEnum with no check against the defined members.
		// For example, 2.7 becomes the value 2, and a number with no named member still passes
		// through.
		AnchorEnum arg1 = (AnchorEnum)LuaScriptMgr.GetNumber(L, 2);
		LuaHelper.SetAchorPos(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int listOptionDataAdd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both the list and the option are fetched with GetNetObject for their exact types. The
		// list that LuaHelper returns is pushed with PushObject.
		System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData> arg0 = (System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>));
		UnityEngine.UI.Dropdown.OptionData arg1 = (UnityEngine.UI.Dropdown.OptionData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.Dropdown.OptionData));
		System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData> o = LuaHelper.listOptionDataAdd(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int listOptionDataRemove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData> arg0 = (System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>));
		UnityEngine.UI.Dropdown.OptionData arg1 = (UnityEngine.UI.Dropdown.OptionData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.Dropdown.OptionData));
		// Same argument handling as listOptionDataAdd. The add and remove entries differ only in
		// which LuaHelper method they call.
		System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData> o = LuaHelper.listOptionDataRemove(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRenderTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Four Unity objects in a fixed order: a RawImage followed by three Transforms. The three
		// Transform slots are read alike, so their order is not checked here.
		UnityEngine.UI.RawImage arg0 = (UnityEngine.UI.RawImage)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.RawImage));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		LuaHelper.SetRenderTexture(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int emojiText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The text string goes to LuaHelper, and the dictionary it returns is pushed with
		// PushObject.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Collections.Generic.Dictionary<int, EmojiText> o = LuaHelper.emojiText(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEmojiText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and pushes the dictionary that LuaHelper returns, again with
		// PushObject.
		System.Collections.Generic.Dictionary<int, EmojiText> o = LuaHelper.getEmojiText();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAtlas(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches by count alone. One argument is a name; two arguments add a bool read with
		// GetBoolean.
		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.U2D.SpriteAtlas o = LuaHelper.getAtlas(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			UnityEngine.U2D.SpriteAtlas o = LuaHelper.getAtlas(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.getAtlas");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Two strings in order, and the Sprite that LuaHelper returns is pushed back.
		UnityEngine.Sprite o = LuaHelper.getSprite(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_init_spriteAtlas2Texture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The name string goes in, and the bool that LuaHelper returns is pushed back.
		bool o = LuaHelper.S_init_spriteAtlas2Texture(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_GetSpriteAtlasToTexture2D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Two strings in order, with the Texture2D result pushed back.
		UnityEngine.Texture2D o = LuaHelper.S_GetSpriteAtlasToTexture2D(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeCloth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// Two Transforms in slot order. Swapping them is not detected, because both slots are read
		// with the same type.
		LuaHelper.ChangeCloth(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObjectRecursively(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		// There is no count check. Slot 1 is read as a Transform, and every later value is
		// collected by GetParamsObject starting at index 2, with count - 1 entries. For example, a
		// call with a Transform and two names has count 3 and yields a two-element array.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
		System.Collections.Generic.List<UnityEngine.Transform> o = LuaHelper.FindObjectRecursively(arg0, arg1);
		// The list of matches is pushed with PushObject as one value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		// Same variadic reading as FindObjectRecursively. The two entries differ only in which
		// LuaHelper method runs.
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
		System.Collections.Generic.List<UnityEngine.Transform> o = LuaHelper.FindObject(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSystemMemorySize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the int from LuaHelper as the only result.
		int o = LuaHelper.GetSystemMemorySize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOperatingSystem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the string from LuaHelper as the only result.
		string o = LuaHelper.GetOperatingSystem();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCurNetworkType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is cast straight to NetWorkType with no range check against its members.
		NetWorkType arg0 = (NetWorkType)LuaScriptMgr.GetNumber(L, 1);
		LuaHelper.setCurNetworkType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetWorkType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes an int rather than a NetWorkType, so Lua receives the number form.
		int o = LuaHelper.GetNetWorkType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int floatGradual(IntPtr L)
	{
		// The first three numbers are narrowed from double to float before the callback in slot 4
		// is fetched.
		LuaScriptMgr.CheckArgsCount(L, 4);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The callback is a .NET Action<float> or a Lua function that GetNetObject turns into one.
		System.Action<System.Single> arg3 = (System.Action<System.Single>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<System.Single>));
		LuaHelper.floatGradual(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpriteRendererAlphaGradual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// A GameObject followed by three numbers, each narrowed to float.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.SpriteRendererAlphaGradual(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doLocalPingPongX(IntPtr L)
	{
		// The six ping-pong wrappers share this exact shape, a Transform and three floats. Only
		// the LuaHelper method they call differs.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doLocalPingPongX(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doLocalPingPongY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doLocalPingPongY(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doLocalPingPongZ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doLocalPingPongZ(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doPingPongX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doPingPongX(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doPingPongY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doPingPongY(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int doPingPongZ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaHelper.doPingPongZ(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpriteFromBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The byte array is read from slot 1 with GetArrayNumber<byte>. The two numbers after it
		// are truncated to int.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Sprite o = LuaHelper.GetSpriteFromBytes(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartUpdateGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single string goes to LuaHelper, and nothing is returned.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.StartUpdateGame(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendClientLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The log text is passed on as read, and nothing is returned to Lua.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.sendClientLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getWinName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the name string from LuaHelper as the only result.
		string o = LuaHelper.getWinName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getWinNameCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the int from LuaHelper as the only result.
		int o = LuaHelper.getWinNameCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int error(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The message string is the only argument, and nothing is pushed back.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.error(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int errorFormat(IntPtr L)
	{
		// There is no count check. Slot 1 is the format string, and the rest are collected from
		// index 2 with count - 1 entries. For example, errorFormat("{0}-{1}", 1, 2) has count 3
		// and passes a two-element array.
		int count = LuaDLL.lua_gettop(L);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
		LuaHelper.errorFormat(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_SetPiaoZhi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// A GameObject, a string and a number truncated to int, in that order.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaHelper.S_SetPiaoZhi(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_GetTextStringLength(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches by count alone. Two arguments are a Text and a string. Four arguments are a
		// Font, a size truncated to int, a FontStyle and a string.
		if (count == 2)
		{
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Text));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			int o = LuaHelper.S_GetTextStringLength(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Font arg0 = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Font));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			// The Lua number is cast directly to FontStyle with no check against its defined
			// members.
			UnityEngine.FontStyle arg2 = (UnityEngine.FontStyle)LuaScriptMgr.GetNumber(L, 3);
			string arg3 = LuaScriptMgr.GetLuaString(L, 4);
			int o = LuaHelper.S_GetTextStringLength(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.S_GetTextStringLength");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_TextStringLinefeed(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Three arguments select the TextMesh overload, which returns only the string.
		if (count == 3)
		{
			UnityEngine.TextMesh arg0 = (UnityEngine.TextMesh)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.TextMesh));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			string o = LuaHelper.S_TextStringLinefeed(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6)
		{
			// The six-argument form reads only slots 1 to 5. Slot 6 is never read, but it must be
			// present for the count to match.
			UnityEngine.Font arg0 = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Font));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.FontStyle arg2 = (UnityEngine.FontStyle)LuaScriptMgr.GetNumber(L, 3);
			string arg3 = LuaScriptMgr.GetLuaString(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			System.Int32 arg5;
			// The int from the out parameter is pushed after the string, so Lua receives two
			// values in that order.
			string o = LuaHelper.S_TextStringLinefeed(arg0, arg1, arg2, arg3, arg4, out arg5);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg5);
			return 2;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.S_TextStringLinefeed");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_getFilePaths(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Two strings in order, with the string result pushed back.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string o = LuaHelper.S_getFilePaths(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearUINavgation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The GameObject is the only input, and the int from LuaHelper is pushed back.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		int o = LuaHelper.clearUINavgation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSendNavigationEvents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The flag is read with GetBoolean from slot 1.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaHelper.setSendNavigationEvents(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setIntensity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One number, narrowed to float. Nothing is returned.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaHelper.setIntensity(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Two Vector3 values and a number narrowed to float. The two vector slots are read alike.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaHelper.setLight(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The directory path string is the only input, and nothing is returned to Lua.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaHelper.clearDir(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HttpPost(IntPtr L)
	{
		// HttpPost and httpPost are different Lua names, because Lua keys are case-sensitive. This
		// one returns no values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaHelper.HttpPost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int httpPost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The IEnumerator that LuaHelper returns is pushed back unstarted, since the wrapper does
		// not iterate it.
		System.Collections.IEnumerator o = LuaHelper.httpPost(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPos(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both overloads take four arguments, so the type of slot 1 decides. A Transform is
		// checked before a GameObject, and the first match wins.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			// After the type check, the three numbers are read with lua_tonumber and narrowed to
			// float.
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			LuaHelper.SetPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			LuaHelper.SetPos(arg0, arg1, arg2, arg3);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetPos");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPos(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Four arguments are required even though only slot 1 is read. The three trailing slots
		// are listed as null in the type check and never read. For example, x, y, z =
		// LuaHelper.GetPos(t, 0, 0, 0).
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			// The three out values come back from LuaHelper and are pushed in x, y, z order.
			// Returning 3 hands Lua those top three values.
			LuaHelper.GetPos((UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			return 3;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			// Same four-slot requirement as the Transform branch, with a GameObject in slot 1.
			LuaHelper.GetPos((UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			return 3;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.GetPos");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalEulerAngles(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// As in SetPos, slot 1 is checked as a Transform before a GameObject, and three floats
		// follow.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			LuaHelper.SetLocalEulerAngles(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			LuaHelper.SetLocalEulerAngles(arg0, arg1, arg2, arg3);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetLocalEulerAngles");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalEulerAngles(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Mirrors GetPos: four arguments are required, only slot 1 is read, and three angle values
		// are returned.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			LuaHelper.GetLocalEulerAngles((UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			return 3;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			LuaHelper.GetLocalEulerAngles((UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			return 3;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.GetLocalEulerAngles");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRot(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Five arguments: the object and four numbers, each narrowed to float. The Transform check
		// runs first.
		if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			float arg4 = (float)LuaDLL.lua_tonumber(L, 5);
			LuaHelper.SetRot(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(float), typeof(float), typeof(float), typeof(float)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			float arg4 = (float)LuaDLL.lua_tonumber(L, 5);
			LuaHelper.SetRot(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetRot");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRot(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Five arguments are required, but only slot 1 is read. Four out values are pushed in
		// order, and returning 4 hands Lua all of them.
		if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform), null, null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			LuaHelper.GetRot((UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3, out arg4);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			LuaScriptMgr.Push(L, arg4);
			return 4;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), null, null, null, null))
		{
			System.Single arg1;
			System.Single arg2;
			System.Single arg3;
			System.Single arg4;
			LuaHelper.GetRot((UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1), out arg1, out arg2, out arg3, out arg4);
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			LuaScriptMgr.Push(L, arg3);
			LuaScriptMgr.Push(L, arg4);
			return 4;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.GetRot");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalScaleOne(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Here a GameObject is checked before a Transform, the reverse of the order in SetPos and
		// SetRot.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetLocalScaleOne(arg0);
			return 0;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetLocalScaleOne(arg0);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetLocalScaleOne");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotOne(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same dispatch order as SetLocalScaleOne: GameObject first, then Transform.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetRotOne(arg0);
			return 0;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetRotOne(arg0);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetRotOne");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalRotOne(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same dispatch order as SetLocalScaleOne: GameObject first, then Transform.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetLocalRotOne(arg0);
			return 0;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Transform)))
		{
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 1);
			LuaHelper.SetLocalRotOne(arg0);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaHelper.SetLocalRotOne");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringCharArr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One string in and one string result out. LuaHelper returns a string, not an array.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaHelper.GetStringCharArr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}

/*
 * Exposes a GUIToggleGroup component to Lua under the name "GUIToggleGroup", with UIBehaviour
 * passed as its base type. Register builds a method table of ten group operations plus New,
 * GetClassType and __eq, and a property table of three read-write members, then passes both to
 * LuaScriptMgr.RegisterLib. Each method callback checks the exact argument count, resolves slot 1
 * as the group, converts the remaining slots to C# values, forwards the call and pushes any
 * result. The property accessors instead turn a failed slot-1 lookup into a Lua error that names
 * the member.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class GUIToggleGroupWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("NotifyToggleOn", NotifyToggleOn),
			new LuaMethod("NotifyToggleOff", NotifyToggleOff),
			new LuaMethod("UnregisterToggle", UnregisterToggle),
			new LuaMethod("RegisterToggle", RegisterToggle),
			new LuaMethod("AnyTogglesOn", AnyTogglesOn),
			new LuaMethod("ActiveToggles", ActiveToggles),
			new LuaMethod("SetToggleIsOnByIndex", SetToggleIsOnByIndex),
			new LuaMethod("SetToggleIsOnByIndexCall", SetToggleIsOnByIndexCall),
			new LuaMethod("SetAllTogglesOff", SetAllTogglesOff),
			new LuaMethod("GetToggleGroup", GetToggleGroup),
			new LuaMethod("New", _CreateGUIToggleGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("allowSwitchOff", get_allowSwitchOff, set_allowSwitchOff),
			new LuaField("choiceType", get_choiceType, set_choiceType),
		};

		LuaScriptMgr.RegisterLib(L, "GUIToggleGroup", typeof(GUIToggleGroup), regs, fields, typeof(UIBehaviour));
	}

	/// <summary>
	/// New always raises, so no GUIToggleGroup can be created from Lua through this table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGUIToggleGroup(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GUIToggleGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// If slot 1 does not resolve to a GUIToggleGroup, the call errors: a table is reported as an
	/// unknown member and any other value as nil. Because luaL_error does not return, obj is
	/// non-null past this check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowSwitchOff(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSwitchOff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSwitchOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowSwitchOff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_choiceType(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name choiceType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index choiceType on a nil value");
			}
		}

		// The cast to Enum makes the compiler pick the Push overload that takes an Enum instead of
		// a numeric one.
		LuaScriptMgr.Push(L, (Enum)obj.choiceType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		// Replaces the whole event object, so listeners registered on the old event do not carry
		// over to the new one.
		obj.onValueChanged = (GUIToggleGroup.GUIToggleGroupEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(GUIToggleGroup.GUIToggleGroupEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowSwitchOff(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSwitchOff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSwitchOff on a nil value");
			}
		}

		obj.allowSwitchOff = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_choiceType(IntPtr L)
	{
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name choiceType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index choiceType on a nil value");
			}
		}

		// The Lua number is cast to ChoiceType with no range check. A value of 1.9 first truncates
		// to 1, and a number such as 7 is stored even when no ChoiceType member has that value.
		obj.choiceType = (GUIToggleGroup.ChoiceType)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Takes three arguments: the group, a GUIToggle in slot 2 fetched with GetUnityObject against
	/// the GUIToggle type, and a boolean in slot 3 passed as the second parameter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyToggleOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		GUIToggle arg0 = (GUIToggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(GUIToggle));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.NotifyToggleOn(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Uses the same argument layout as NotifyToggleOn; only the group method that receives the
	/// call differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyToggleOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		GUIToggle arg0 = (GUIToggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(GUIToggle));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.NotifyToggleOff(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Register and Unregister both take the group plus one GUIToggle, so exactly two arguments are
	/// accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnregisterToggle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		GUIToggle arg0 = (GUIToggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(GUIToggle));
		obj.UnregisterToggle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterToggle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		GUIToggle arg0 = (GUIToggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(GUIToggle));
		obj.RegisterToggle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnyTogglesOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		bool o = obj.AnyTogglesOn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The IEnumerable is pushed as one value with PushObject, unlike the array in GetToggleGroup,
	/// which goes through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActiveToggles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		IEnumerable<GUIToggle> o = obj.ActiveToggles();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The index comes from a Lua number cast to int, which truncates toward zero: 2.9 becomes 2
	/// and -0.5 becomes 0. No bounds check is made in this callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToggleIsOnByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetToggleIsOnByIndex(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Performs the same conversions as SetToggleIsOnByIndex; the two differ only in which group
	/// method receives the index and flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToggleIsOnByIndexCall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetToggleIsOnByIndexCall(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllTogglesOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		obj.SetAllTogglesOff();
		return 0;
	}

	/// <summary>
	/// The toggle array is returned through PushArray as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetToggleGroup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIToggleGroup obj = (GUIToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIToggleGroup");
		GUIToggle[] o = obj.GetToggleGroup();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// __eq compares the operands with Unity's == on UnityEngine.Object after `as` conversions, so
	/// an operand that is not a Unity object counts as null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set by the static initializer before GetClassType first reads it.
	/// </summary>
	static Type classType = typeof(GUIToggleGroup);
}

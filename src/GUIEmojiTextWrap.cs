/*
 * Exposes a GUIEmojiText component to Lua as the "GUIEmojiText" library by passing a method table
 * and a property table to LuaScriptMgr.RegisterLib in Register, which must run before Lua code can
 * use these names. Each callback receives the Lua state, reads its arguments from stack slots
 * starting at 1, and returns how many values it pushed back. Property getters and setters share
 * one pattern: resolve slot 1 to the component, raise a Lua error if that fails, then read or
 * write one member. The static classType field supplies the value that GetClassType returns.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GUIEmojiTextWrap
{
	/// <summary>
	/// The strings in these arrays are the keys Lua scripts use, and each one maps to one callback
	/// below, so renaming a string here changes the script-side API without touching the component.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetVerticesDirty", SetVerticesDirty),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("New", _CreateGUIEmojiText),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// s_FaceId and s_HrefRegex have a null setter, so they are read-only from Lua; every other
		// entry pairs a getter with a setter of the matching name.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("s_FaceId", get_s_FaceId, null),
			new LuaField("s_HrefRegex", get_s_HrefRegex, null),
			new LuaField("UnderlinePosOffSetY", get_UnderlinePosOffSetY, set_UnderlinePosOffSetY),
			new LuaField("UnderlineScale", get_UnderlineScale, set_UnderlineScale),
			new LuaField("Underline", get_Underline, set_Underline),
			new LuaField("HyperLink", get_HyperLink, set_HyperLink),
			new LuaField("UnderLineHight", get_UnderLineHight, set_UnderLineHight),
			new LuaField("onClick", get_onClick, set_onClick),
			new LuaField("Attach", get_Attach, set_Attach),
		};

		// Text is passed as the base type of the registered library, alongside the component type
		// and both tables.
		LuaScriptMgr.RegisterLib(L, "GUIEmojiText", typeof(GUIEmojiText), regs, fields, typeof(Text));
	}

	/// <summary>
	/// New always raises a Lua error, so scripts cannot construct this component through the
	/// library; the return after it is never reached because luaL_error does not return to the
	/// caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGUIEmojiText(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GUIEmojiText class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the Type held in the static classType field and returns 1 as the result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// These two getters read static members, so they need no instance: they skip the slot-1 lookup
	/// and push the shared value as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_FaceId(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, GUIEmojiText.s_FaceId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_HrefRegex(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, GUIEmojiText.s_HrefRegex);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the value being indexed. If it does not resolve to a GUIEmojiText, a table
	/// there is reported as an unknown member and anything else as indexing nil. luaL_error does
	/// not return, so obj is only dereferenced below when it is non-null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnderlinePosOffSetY(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlinePosOffSetY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlinePosOffSetY on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UnderlinePosOffSetY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnderlineScale(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlineScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlineScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UnderlineScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Underline(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Underline");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Underline on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Underline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HyperLink(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HyperLink");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HyperLink on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HyperLink);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnderLineHight(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderLineHight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderLineHight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UnderLineHight);
		return 1;
	}

	/// <summary>
	/// The event is pushed with PushObject, while the numeric, boolean and string members use Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.onClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attach(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attach");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attach on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Attach);
		return 1;
	}

	/// <summary>
	/// Setters use the same slot-1 check as the getters. The new value is read from slot 3, and
	/// slot 2 is left unread.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnderlinePosOffSetY(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlinePosOffSetY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlinePosOffSetY on a nil value");
			}
		}

		// The Lua number arrives as a double and is narrowed to float, so 0.1, for example, is
		// stored as the nearest float, about 0.100000001.
		obj.UnderlinePosOffSetY = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnderlineScale(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlineScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlineScale on a nil value");
			}
		}

		obj.UnderlineScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Underline(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Underline");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Underline on a nil value");
			}
		}

		obj.Underline = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HyperLink(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HyperLink");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HyperLink on a nil value");
			}
		}

		obj.HyperLink = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnderLineHight(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderLineHight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderLineHight on a nil value");
			}
		}

		obj.UnderLineHight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		// The assignment replaces the whole event object, so listeners added to the previous event
		// are no longer reached through onClick.
		obj.onClick = (GUIEmojiText.GUIEmojiTextClickedEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(GUIEmojiText.GUIEmojiTextClickedEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Attach(IntPtr L)
	{
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attach");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attach on a nil value");
			}
		}

		obj.Attach = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Unlike the property accessors, methods first check the exact argument count and then resolve
	/// self with GetUnityObjectSelf, passing it the type name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIEmojiText");
		// Marks the text's vertices for rebuilding. Nothing is returned, so no results are pushed.
		obj.SetVerticesDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		// Exactly two arguments are required: the component in slot 1 and a PointerEventData in
		// slot 2, which is forwarded unchanged to the component's click handler.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GUIEmojiText obj = (GUIEmojiText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GUIEmojiText");
		PointerEventData arg0 = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	/// <summary>
	/// Implements __eq. Both operands are converted with `as`, so any value that is not a
	/// UnityEngine.Object becomes null before the comparison. The comparison itself uses Unity's
	/// overloaded == for UnityEngine.Object, and the boolean is the single value returned.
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
	static Type classType = typeof(GUIEmojiText);
}

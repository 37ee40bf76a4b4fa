/*
 * Exposes SuperScrollView.LoopStaggeredGridViewItem components to Lua scripts through the
 * LuaInterface binding layer. Register builds one table of three script-callable methods and one
 * table of 23 properties. Each property gets a getter and, where present, a setter. Both tables go
 * to LuaScriptMgr.RegisterLib under the Lua name LoopStaggeredGridViewItem. Every callback is a
 * static Lua C function: it takes the item from stack slot 1, reports a Lua error if no item is
 * there, reads or writes one member, and returns how many values it pushed. The only shared state
 * is the static ClassType field, and Register must run on a Lua state before scripts there can
 * reach any of these callbacks.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no per-item data; every callback works on whatever item Lua passes in slot 1, so one set
/// of static functions serves all items.
/// </summary>
public class SuperScrollView_LoopStaggeredGridViewItemWrap {
	/// <summary>
	/// Called with the native Lua state pointer L. The arrays built here are how Lua reaches the
	/// private static callbacks of this class.
	/// </summary>
	public static void Register(IntPtr L) {
		// Method entries: New, GetClassType, and __eq, the Lua metamethod consulted when two
		// values are compared with ==. That entry routes item comparisons to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateSuperScrollView_LoopStaggeredGridViewItem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		// Each LuaField pairs a Lua-visible property name with a getter and a setter callback. A
		// null setter, as for CachedRectTransform and the six geometry properties TopY through
		// ItemSizeWithPadding, gives that property no write path from Lua. Of the 23 entries, 16
		// are writable.
		LuaField[] fields = new LuaField[] {
			new LuaField("UserObjectData", get_UserObjectData, set_UserObjectData),
			new LuaField("UserIntData1", get_UserIntData1, set_UserIntData1),
			new LuaField("UserIntData2", get_UserIntData2, set_UserIntData2),
			new LuaField("UserStringData1", get_UserStringData1, set_UserStringData1),
			new LuaField("UserStringData2", get_UserStringData2, set_UserStringData2),
			new LuaField("DistanceWithViewPortSnapCenter", get_DistanceWithViewPortSnapCenter, set_DistanceWithViewPortSnapCenter),
			new LuaField("StartPosOffset", get_StartPosOffset, set_StartPosOffset),
			new LuaField("ItemCreatedCheckFrameCount", get_ItemCreatedCheckFrameCount, set_ItemCreatedCheckFrameCount),
			new LuaField("Padding", get_Padding, set_Padding),
			new LuaField("ExtraPadding", get_ExtraPadding, set_ExtraPadding),
			new LuaField("CachedRectTransform", get_CachedRectTransform, null),
			new LuaField("ItemPrefabName", get_ItemPrefabName, set_ItemPrefabName),
			new LuaField("ItemIndexInGroup", get_ItemIndexInGroup, set_ItemIndexInGroup),
			new LuaField("ItemIndex", get_ItemIndex, set_ItemIndex),
			new LuaField("ItemId", get_ItemId, set_ItemId),
			new LuaField("IsInitHandlerCalled", get_IsInitHandlerCalled, set_IsInitHandlerCalled),
			new LuaField("ParentListView", get_ParentListView, set_ParentListView),
			new LuaField("TopY", get_TopY, null),
			new LuaField("BottomY", get_BottomY, null),
			new LuaField("LeftX", get_LeftX, null),
			new LuaField("RightX", get_RightX, null),
			new LuaField("ItemSize", get_ItemSize, null),
			new LuaField("ItemSizeWithPadding", get_ItemSizeWithPadding, null),
		};
		// Registers both tables under the Lua name LoopStaggeredGridViewItem and links them to the
		// C# type for object lookups. UnityEngine.MonoBehaviour is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "LoopStaggeredGridViewItem", typeof(SuperScrollView.LoopStaggeredGridViewItem), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static callback for invocation from native code, which
	/// ahead-of-time compiled runtimes need for functions handed to native Lua. The int each
	/// returns is the number of values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopStaggeredGridViewItem(IntPtr L) {
		// Lua cannot construct an item through this binding; calling New only reports this error.
		// The return of 0 means no result is pushed.
		LuaDLL.luaL_error(L, "SuperScrollView.LoopStaggeredGridViewItem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the cached System.Type held in ClassType, giving one result, hence the return of
		// 1.
		LuaScriptMgr.Push(L, ClassType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserObjectData(IntPtr L) {
		// Receiver pattern shared by every accessor below: slot 1 holds the value Lua indexed, and
		// GetLuaObject maps it back to a C# object. The direct cast requires that object to be a
		// LoopStaggeredGridViewItem or null; any other non-null type makes the cast throw
		// InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		// A null receiver gets one of two messages. If slot 1 is a Lua table, the member name is
		// reported as unknown; otherwise the value is treated as nil being indexed. The same two
		// messages, with the member name swapped, recur in every accessor.
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserObjectData");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserObjectData on a nil value");
			}
		}
		// UserObjectData is typed object, so PushVarObject pushes it according to its runtime type
		// instead of through a fixed Push overload.
		LuaScriptMgr.PushVarObject(L, obj.UserObjectData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserIntData1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserIntData1 on a nil value");
			}
		}
		// The int overload of Push hands the value to Lua as a number; UserIntData2,
		// ItemCreatedCheckFrameCount and the index fields below are pushed the same way.
		LuaScriptMgr.Push(L, obj.UserIntData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserIntData2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserIntData2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.UserIntData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserStringData1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserStringData1 on a nil value");
			}
		}
		// Pushed through the string overload of Push; UserStringData2 and ItemPrefabName follow
		// the same route.
		LuaScriptMgr.Push(L, obj.UserStringData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserStringData2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserStringData2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.UserStringData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DistanceWithViewPortSnapCenter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DistanceWithViewPortSnapCenter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
			}
		}
		// Float members such as this one, StartPosOffset, Padding and ExtraPadding reach Lua as
		// numbers through the float overload of Push.
		LuaScriptMgr.Push(L, obj.DistanceWithViewPortSnapCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartPosOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StartPosOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StartPosOffset on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.StartPosOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemCreatedCheckFrameCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemCreatedCheckFrameCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemCreatedCheckFrameCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemCreatedCheckFrameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Padding(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Padding");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.Padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExtraPadding(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ExtraPadding");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ExtraPadding on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ExtraPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CachedRectTransform(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CachedRectTransform");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CachedRectTransform on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects the Push overload for Unity objects, so the
		// transform is handed to Lua as a Unity object reference rather than a plain object.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.CachedRectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemPrefabName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemPrefabName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemPrefabName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemIndexInGroup(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemIndexInGroup");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemIndexInGroup on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemIndexInGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemIndex(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemIndex");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInitHandlerCalled(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsInitHandlerCalled");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsInitHandlerCalled on a nil value");
			}
		}
		// The bool overload of Push, so Lua receives true or false.
		LuaScriptMgr.Push(L, obj.IsInitHandlerCalled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentListView(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ParentListView");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ParentListView on a nil value");
			}
		}
		// Same Unity-object cast as CachedRectTransform; the parent grid view goes to Lua as a
		// Unity object reference.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.ParentListView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopY(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name TopY");
			} else {
				LuaDLL.luaL_error(L, "attempt to index TopY on a nil value");
			}
		}
		// TopY, BottomY, LeftX, RightX, ItemSize and ItemSizeWithPadding are only read in this
		// class. Their registrations carry no setter, so Lua can read but not assign them.
		LuaScriptMgr.Push(L, obj.TopY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BottomY(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name BottomY");
			} else {
				LuaDLL.luaL_error(L, "attempt to index BottomY on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.BottomY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LeftX(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name LeftX");
			} else {
				LuaDLL.luaL_error(L, "attempt to index LeftX on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.LeftX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RightX(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RightX");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RightX on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.RightX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSize(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemSize");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemSize on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSizeWithPadding(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemSizeWithPadding");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemSizeWithPadding on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ItemSizeWithPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserObjectData(IntPtr L) {
		// Setters begin with the same receiver lookup and the same two error messages as the
		// matching getter.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserObjectData");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserObjectData on a nil value");
			}
		}
		// The assigned value sits in slot 3, after the receiver in slot 1 and a slot 2 this code
		// never reads. GetVarObject turns any Lua value into an object for storage, so this field
		// accepts values of any type.
		object arg0 = LuaScriptMgr.GetVarObject(L, 3);
		obj.UserObjectData = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserIntData1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserIntData1 on a nil value");
			}
		}
		// The Lua number is narrowed with a C# (int) cast, which truncates toward zero. Assigning
		// 2.7 stores 2, and assigning -2.7 stores -2.
		obj.UserIntData1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserIntData2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserIntData2 on a nil value");
			}
		}
		obj.UserIntData2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserStringData1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserStringData1 on a nil value");
			}
		}
		// Read from slot 3 with GetString and stored directly in the string field.
		obj.UserStringData1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserStringData2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserStringData2 on a nil value");
			}
		}
		obj.UserStringData2 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DistanceWithViewPortSnapCenter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DistanceWithViewPortSnapCenter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
			}
		}
		// The (float) cast rounds the Lua number to single precision. For example, 0.1 is stored
		// as the nearest float rather than the exact double value.
		obj.DistanceWithViewPortSnapCenter = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartPosOffset(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StartPosOffset");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StartPosOffset on a nil value");
			}
		}
		obj.StartPosOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemCreatedCheckFrameCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemCreatedCheckFrameCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemCreatedCheckFrameCount on a nil value");
			}
		}
		// Same truncating int conversion as UserIntData1, so 59.9 stores 59.
		obj.ItemCreatedCheckFrameCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Padding(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Padding");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
			}
		}
		obj.Padding = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ExtraPadding(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ExtraPadding");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ExtraPadding on a nil value");
			}
		}
		obj.ExtraPadding = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemPrefabName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemPrefabName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemPrefabName on a nil value");
			}
		}
		obj.ItemPrefabName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemIndexInGroup(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemIndexInGroup");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemIndexInGroup on a nil value");
			}
		}
		// ItemIndexInGroup, ItemIndex and ItemId all take the truncated int. No range check is
		// made here, so negative or out-of-sequence numbers are stored as given.
		obj.ItemIndexInGroup = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemIndex(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemIndex");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemIndex on a nil value");
			}
		}
		obj.ItemIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}
		obj.ItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsInitHandlerCalled(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsInitHandlerCalled");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsInitHandlerCalled on a nil value");
			}
		}
		// GetBoolean reads slot 3 as a boolean before it is stored on the item.
		obj.IsInitHandlerCalled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParentListView(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopStaggeredGridViewItem obj = (SuperScrollView.LoopStaggeredGridViewItem)o;
		if(obj == null) {
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ParentListView");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ParentListView on a nil value");
			}
		}
		// GetUnityObject is given LoopStaggeredGridView as the expected type, and its result is
		// cast to that type before being stored as the parent.
		obj.ParentListView = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperScrollView.LoopStaggeredGridView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		// Runs for Lua == on item values; CheckArgsCount insists that exactly two values are on
		// the stack.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversions turn any value that is not a Unity object into null instead of
		// throwing. Two such values therefore compare as equal.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == applies here: it compares instances and also treats a
		// destroyed object as equal to null. The bool result is the single value returned.
		LuaScriptMgr.Push(L, left == right);
		return 1;
	}

	/// <summary>
	/// Set when the class is initialized and read only by GetClassType, so repeated calls push the
	/// same Type object.
	/// </summary>
	static System.Type ClassType = typeof(SuperScrollView.LoopStaggeredGridViewItem);
}

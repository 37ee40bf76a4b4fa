/*
 * Exposes a Unity grid scroll view component to Lua by registering C# callbacks with RegisterLib
 * under the Lua name "LoopGridView", with UnityEngine.MonoBehaviour as its base type. Each method
 * callback reads the view from stack slot 1 and its arguments from the slots after it, converts
 * them to the C# parameter types, calls the matching LoopGridView member and pushes any result
 * back. Property getters read the object from slot 1, and setters also read the assigned value
 * from slot 3. Delegate setters wrap a Lua function in a C# closure that calls back into the same
 * Lua state. Every callback returns the number of values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class SuperScrollView_LoopGridViewWrap
{
	/// <summary>
	/// Hands both tables to RegisterLib along with the C# type and its base type. This must run for
	/// a Lua state before scripts there can reach LoopGridView through these names.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name a script uses with the C# callback that runs. The two can
		// differ: "New" is bound to _CreateSuperScrollView_LoopGridView, and "__eq" is the Lua
		// metamethod name for ==, bound to Lua_Eq. Changing a string here changes the name scripts
		// must use, with no change to the callback.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetItemPrefabConfData", GetItemPrefabConfData),
			new LuaMethod("InitGridView", InitGridView),
			new LuaMethod("SetListItemCount", SetListItemCount),
			new LuaMethod("NewListViewItem", NewListViewItem),
			new LuaMethod("RefreshItemByItemIndex", RefreshItemByItemIndex),
			new LuaMethod("RefreshItemByRowColumn", RefreshItemByRowColumn),
			new LuaMethod("ClearSnapData", ClearSnapData),
			new LuaMethod("SetSnapTargetItemRowColumn", SetSnapTargetItemRowColumn),
			new LuaMethod("ForceSnapUpdateCheck", ForceSnapUpdateCheck),
			new LuaMethod("ForceToCheckContentPos", ForceToCheckContentPos),
			new LuaMethod("MovePanelToItemByIndex", MovePanelToItemByIndex),
			new LuaMethod("MovePanelToItemByRowColumn", MovePanelToItemByRowColumn),
			new LuaMethod("RefreshAllShownItem", RefreshAllShownItem),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("GetItemIndexByRowColumn", GetItemIndexByRowColumn),
			new LuaMethod("GetRowColumnByItemIndex", GetRowColumnByItemIndex),
			new LuaMethod("GetItemAbsPos", GetItemAbsPos),
			new LuaMethod("GetItemPos", GetItemPos),
			new LuaMethod("GetShownItemByItemIndex", GetShownItemByItemIndex),
			new LuaMethod("GetShownItemByRowColumn", GetShownItemByRowColumn),
			new LuaMethod("UpdateAllGridSetting", UpdateAllGridSetting),
			new LuaMethod("SetGridFixedGroupCount", SetGridFixedGroupCount),
			new LuaMethod("SetItemSize", SetItemSize),
			new LuaMethod("SetItemPadding", SetItemPadding),
			new LuaMethod("SetPadding", SetPadding),
			new LuaMethod("UpdateContentSize", UpdateContentSize),
			new LuaMethod("VaildAndSetContainerPos", VaildAndSetContainerPos),
			new LuaMethod("ClearAllTmpRecycledItem", ClearAllTmpRecycledItem),
			new LuaMethod("RecycleAllItem", RecycleAllItem),
			new LuaMethod("UpdateGridViewContent", UpdateGridViewContent),
			new LuaMethod("UpdateStartEndPadding", UpdateStartEndPadding),
			new LuaMethod("UpdateItemSize", UpdateItemSize),
			new LuaMethod("UpdateColumnRowCount", UpdateColumnRowCount),
			new LuaMethod("FinishSnapImmediately", FinishSnapImmediately),
			new LuaMethod("New", _CreateSuperScrollView_LoopGridView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, and a null setter leaves the member readable
		// but not assignable from Lua, as with ItemTotalCount, IsDraging and ItemSizeWithPadding.
		// The strings keep the C# member spellings exactly, such as mOnDragingAction and
		// IsDraging, so scripts must use those spellings too.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mOnBeginDragAction", get_mOnBeginDragAction, set_mOnBeginDragAction),
			new LuaField("mOnDragingAction", get_mOnDragingAction, set_mOnDragingAction),
			new LuaField("mOnEndDragAction", get_mOnEndDragAction, set_mOnEndDragAction),
			new LuaField("mOnSnapItemFinished", get_mOnSnapItemFinished, set_mOnSnapItemFinished),
			new LuaField("mOnSnapNearestChanged", get_mOnSnapNearestChanged, set_mOnSnapNearestChanged),
			new LuaField("ArrangeType", get_ArrangeType, set_ArrangeType),
			new LuaField("ItemPrefabDataList", get_ItemPrefabDataList, null),
			new LuaField("ItemTotalCount", get_ItemTotalCount, null),
			new LuaField("ContainerTrans", get_ContainerTrans, null),
			new LuaField("ViewPortWidth", get_ViewPortWidth, null),
			new LuaField("ViewPortHeight", get_ViewPortHeight, null),
			new LuaField("ScrollRect", get_ScrollRect, null),
			new LuaField("IsDraging", get_IsDraging, null),
			new LuaField("ItemSnapEnable", get_ItemSnapEnable, set_ItemSnapEnable),
			new LuaField("ItemSize", get_ItemSize, set_ItemSize),
			new LuaField("ItemPadding", get_ItemPadding, set_ItemPadding),
			new LuaField("ItemSizeWithPadding", get_ItemSizeWithPadding, null),
			new LuaField("Padding", get_Padding, set_Padding),
			new LuaField("CurSnapNearestItemRowColumn", get_CurSnapNearestItemRowColumn, null),
		};

		// Passing UnityEngine.MonoBehaviour as the base type is the only link to inherited
		// members, because none of them appear in the two tables above.
		LuaScriptMgr.RegisterLib(L, "LoopGridView", typeof(SuperScrollView.LoopGridView), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to the Lua name "New", and it always raises a Lua error instead of building an object.
	/// A MonoBehaviour is created by adding it to a GameObject, not with a constructor, so a script
	/// has to obtain a view that already exists. The return of 0 means nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopGridView(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SuperScrollView.LoopGridView class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is the static field at the end of the class, so a script receives the
		// System.Type for LoopGridView. Exactly one value is pushed, which is why the callback
		// returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every property in the field table. GetLuaObject resolves slot 1 to
	/// the C# object, and the member is read only after the null case below has raised its error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnBeginDragAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			// A null object leads to one of two messages. A Lua table at slot 1 means a script
			// table was indexed with a name the lookup did not resolve, so it is reported as an
			// unknown member. Any other value at slot 1 is reported as indexing a nil value. Both
			// messages go through luaL_error, which raises a Lua error in the calling script.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnBeginDragAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnBeginDragAction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mOnBeginDragAction);
		return 1;
	}

	/// <summary>
	/// Same pattern, for mOnDragingAction. The string in the error messages and in the field table
	/// has to match this spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnDragingAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnDragingAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnDragingAction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mOnDragingAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnEndDragAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnEndDragAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnEndDragAction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mOnEndDragAction);
		return 1;
	}

	/// <summary>
	/// Reads mOnSnapItemFinished, the delegate whose two-argument form set_mOnSnapItemFinished
	/// builds from a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnSnapItemFinished(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnSnapItemFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnSnapItemFinished on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mOnSnapItemFinished);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnSnapNearestChanged(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnSnapNearestChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnSnapNearestChanged on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mOnSnapNearestChanged);
		return 1;
	}

	/// <summary>
	/// The matching setter reads slot 3 with GetNumber, so scripts assign ArrangeType as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArrangeType(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArrangeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArrangeType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ArrangeType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabDataList(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemPrefabDataList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemPrefabDataList on a nil value");
			}
		}

		// ItemPrefabDataList is pushed with PushObject rather than Push, and Padding below does
		// the same. Most other getters use Push.
		LuaScriptMgr.PushObject(L, obj.ItemPrefabDataList);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua because its field entry has no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemTotalCount(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemTotalCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemTotalCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemTotalCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContainerTrans(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ContainerTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ContainerTrans on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ContainerTrans);
		return 1;
	}

	/// <summary>
	/// ViewPortWidth and ViewPortHeight are read-only from Lua; both are pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortWidth(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ViewPortWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ViewPortWidth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ViewPortWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortHeight(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ViewPortHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ViewPortHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ViewPortHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScrollRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScrollRect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScrollRect);
		return 1;
	}

	/// <summary>
	/// IsDraging has no setter in the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDraging(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDraging");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDraging on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsDraging);
		return 1;
	}

	/// <summary>
	/// The matching setter reads the new value with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSnapEnable(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemSnapEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemSnapEnable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemSnapEnable);
		return 1;
	}

	/// <summary>
	/// The matching setter reads slot 3 with GetVector2. ItemSizeWithPadding, just below, has only
	/// a getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSize(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPadding(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemPadding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSizeWithPadding(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemSizeWithPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemSizeWithPadding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemSizeWithPadding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Padding(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurSnapNearestItemRowColumn(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurSnapNearestItemRowColumn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurSnapNearestItemRowColumn on a nil value");
			}
		}

		// Pushed with PushValue, the same call GetRowColumnByItemIndex uses for its RowColumnPair
		// result.
		LuaScriptMgr.PushValue(L, obj.CurSnapNearestItemRowColumn);
		return 1;
	}

	/// <summary>
	/// Setter pattern. In a Lua assignment the object is at slot 1, the member name at slot 2 and
	/// the assigned value at slot 3, which matches the argument order of Lua's assignment
	/// metamethod. That is why every setter reads the value from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnBeginDragAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnBeginDragAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnBeginDragAction on a nil value");
			}
		}

		// A value that is not a Lua function is fetched with GetNetObject and cast to the exact
		// Action<PointerEventData> type. It must therefore already be a delegate of that type,
		// because a delegate of any other type fails the cast with InvalidCastException.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnBeginDragAction = (System.Action<UnityEngine.EventSystems.PointerEventData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.EventSystems.PointerEventData>));
		}
		else
		{
			// A Lua function is held as a LuaFunction and wrapped in a closure. Each time the view
			// invokes the action, the closure calls that function with the event data as its only
			// argument. The assignment replaces any earlier handler rather than adding to it.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The closure captures L from this setter call, so later invocations call into the
			// same Lua state.
			obj.mOnBeginDragAction = (UnityEngine.EventSystems.PointerEventData arg0) =>
			{
				// The top returned by BeginPCall is passed to both PCall and EndPCall. The 1 in
				// PCall matches the single argument pushed just before it.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnDragingAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnDragingAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnDragingAction on a nil value");
			}
		}

		// Same two paths as set_mOnBeginDragAction: a .NET delegate is cast directly, and a Lua
		// function is wrapped.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnDragingAction = (System.Action<UnityEngine.EventSystems.PointerEventData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.EventSystems.PointerEventData>));
		}
		else
		{
			// This wrapper also passes the PointerEventData as a single argument pushed with
			// PushObject.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnDragingAction = (UnityEngine.EventSystems.PointerEventData arg0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnEndDragAction(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnEndDragAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnEndDragAction on a nil value");
			}
		}

		// Same handling for mOnEndDragAction. A new assignment discards whichever handler was
		// there before.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnEndDragAction = (System.Action<UnityEngine.EventSystems.PointerEventData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<UnityEngine.EventSystems.PointerEventData>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnEndDragAction = (UnityEngine.EventSystems.PointerEventData arg0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnSnapItemFinished(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnSnapItemFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnSnapItemFinished on a nil value");
			}
		}

		// Same two paths for a delegate that takes both the view and an item.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnSnapItemFinished = (System.Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<SuperScrollView.LoopGridView, SuperScrollView.LoopGridViewItem>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnSnapItemFinished = (SuperScrollView.LoopGridView arg0, SuperScrollView.LoopGridViewItem arg1) =>
			{
				int top = func.BeginPCall();
				// The view is pushed first and the item second, so the Lua function gets them as
				// its first and second parameters. The 2 in PCall must equal the number of values
				// pushed. These arguments go through Push, unlike the PointerEventData wrappers,
				// which use PushObject.
				LuaScriptMgr.Push(L, arg0);
				LuaScriptMgr.Push(L, arg1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnSnapNearestChanged(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnSnapNearestChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mOnSnapNearestChanged on a nil value");
			}
		}

		// The single-argument form, where the view is the only value handed to the callback.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnSnapNearestChanged = (System.Action<SuperScrollView.LoopGridView>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<SuperScrollView.LoopGridView>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnSnapNearestChanged = (SuperScrollView.LoopGridView arg0) =>
			{
				int top = func.BeginPCall();
				// One value pushed, matching the 1 passed to PCall below.
				LuaScriptMgr.Push(L, arg0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ArrangeType(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArrangeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArrangeType on a nil value");
			}
		}

		// GetNumber yields a double that is cast straight to GridItemArrangeType, so a fraction is
		// dropped (1.7 becomes the member with value 1). A number that names no defined member is
		// stored as it is, because nothing here checks the range.
		obj.ArrangeType = (SuperScrollView.GridItemArrangeType)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemSnapEnable(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemSnapEnable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemSnapEnable on a nil value");
			}
		}

		// GetBoolean converts the assigned Lua value at slot 3 to a C# bool.
		obj.ItemSnapEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemSize(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemSize on a nil value");
			}
		}

		// The assigned value is read as a Vector2 from slot 3. set_ItemPadding below reads its
		// value the same way.
		obj.ItemSize = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemPadding(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemPadding on a nil value");
			}
		}

		obj.ItemPadding = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Padding(IntPtr L)
	{
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
			}
		}

		// The value must be a RectOffset object, because any other .NET type fails the cast.
		obj.Padding = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RectOffset));
		return 0;
	}

	/// <summary>
	/// Method pattern. Scripts call methods with colon syntax, for example
	/// view:GetItemPrefabConfData(name), so the view sits in slot 1 and is included in
	/// CheckArgsCount. The count of 2 here means the view plus one name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemPrefabConfData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf resolves slot 1 as the receiver and is also given the full type name
		// as a string.
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		string prefabName = LuaScriptMgr.GetLuaString(L, 2);
		SuperScrollView.GridViewItemPrefabConfData o = obj.GetItemPrefabConfData(prefabName);
		// The returned configuration data is pushed with PushObject, one value, hence the return
		// of 1.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGridView(IntPtr L)
	{
		// Five slots are expected: the view, the total item count, the row-and-column item
		// provider, the setting parameters and the init parameters, in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		// The count comes from Lua as a double and is truncated toward zero, so 10.9 becomes 10.
		int itemTotalCount = (int)LuaScriptMgr.GetNumber(L, 2);
		// Argument 3 is fetched as a delegate of the exact Func type: a .NET one, or a Lua function
		// that GetNetObject turns into one.
		System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem> onGetItemByRowColumn = (System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Func<SuperScrollView.LoopGridView, int, int, int, SuperScrollView.LoopGridViewItem>));
		// Slots 4 and 5 are cast to their parameter classes, so a value of another type fails the
		// cast before InitGridView is reached.
		SuperScrollView.LoopGridViewSettingParam settingParam = (SuperScrollView.LoopGridViewSettingParam)LuaScriptMgr.GetNetObject(L, 4, typeof(SuperScrollView.LoopGridViewSettingParam));
		SuperScrollView.LoopGridViewInitParam initParam = (SuperScrollView.LoopGridViewInitParam)LuaScriptMgr.GetNetObject(L, 5, typeof(SuperScrollView.LoopGridViewInitParam));
		obj.InitGridView(itemTotalCount, onGetItemByRowColumn, settingParam, initParam);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListItemCount(IntPtr L)
	{
		// Three slots are expected: the view, the new item count and the flag passed to the view
		// as resetPos.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int itemCount = (int)LuaScriptMgr.GetNumber(L, 2);
		bool resetPos = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetListItemCount(itemCount, resetPos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewListViewItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Takes a prefab name string and pushes the returned LoopGridViewItem with Push.
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		string prefabName = LuaScriptMgr.GetLuaString(L, 2);
		SuperScrollView.LoopGridViewItem o = obj.NewListViewItem(prefabName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshItemByItemIndex(IntPtr L)
	{
		// Takes one item index in addition to the view, truncated to an int.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int itemIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RefreshItemByItemIndex(itemIndex);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshItemByRowColumn(IntPtr L)
	{
		// The row comes from slot 2 and the column from slot 3. A script that swaps them addresses
		// a different cell.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RefreshItemByRowColumn(row, column);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSnapData(IntPtr L)
	{
		// A method with no parameters still checks for exactly one slot, the view itself. A
		// dot-syntax call that leaves out the view does not satisfy this count.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.ClearSnapData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSnapTargetItemRowColumn(IntPtr L)
	{
		// Takes the row then the column, the same order as RefreshItemByRowColumn.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSnapTargetItemRowColumn(row, column);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceSnapUpdateCheck(IntPtr L)
	{
		// Takes only the view and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.ForceSnapUpdateCheck();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceToCheckContentPos(IntPtr L)
	{
		// Like ForceSnapUpdateCheck, it takes only the view and returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.ForceToCheckContentPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePanelToItemByIndex(IntPtr L)
	{
		// Four slots are expected: the view, the item index and two offsets. The offsets are
		// narrowed from double to float, so very fine fractions can be rounded.
		LuaScriptMgr.CheckArgsCount(L, 4);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int itemIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		float offsetX = (float)LuaScriptMgr.GetNumber(L, 3);
		float offsetY = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.MovePanelToItemByIndex(itemIndex, offsetX, offsetY);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePanelToItemByRowColumn(IntPtr L)
	{
		// Five slots are expected: the view, row, column, offsetX and offsetY. The order matches
		// MovePanelToItemByIndex with the single index replaced by a row and a column.
		LuaScriptMgr.CheckArgsCount(L, 5);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int rowIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		int columnIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		float offsetX = (float)LuaScriptMgr.GetNumber(L, 4);
		float offsetY = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.MovePanelToItemByRowColumn(rowIndex, columnIndex, offsetX, offsetY);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllShownItem(IntPtr L)
	{
		// Takes only the view and returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.RefreshAllShownItem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		// OnBeginDrag and the two drag callbacks after it each take a PointerEventData from slot
		// 2, cast to that type, and pass it to the view's member of the same name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemIndexByRowColumn(IntPtr L)
	{
		// Row in slot 2, column in slot 3. The view's flat item index comes back as one number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetItemIndexByRowColumn(row, column);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRowColumnByItemIndex(IntPtr L)
	{
		// The reverse of GetItemIndexByRowColumn: one index goes in, and the RowColumnPair result
		// comes out through PushValue.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int itemIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.RowColumnPair o = obj.GetRowColumnByItemIndex(itemIndex);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemAbsPos(IntPtr L)
	{
		// GetItemAbsPos and GetItemPos below both take a row and a column and return a Vector2
		// pushed with Push.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector2 o = obj.GetItemAbsPos(row, column);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector2 o = obj.GetItemPos(row, column);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByItemIndex(IntPtr L)
	{
		// Pushes whatever LoopGridViewItem the view returns for this index, through Push like
		// NewListViewItem.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int itemIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.LoopGridViewItem o = obj.GetShownItemByItemIndex(itemIndex);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByRowColumn(IntPtr L)
	{
		// Row and column are read in the same order as the other row-and-column callbacks before
		// the lookup.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		int row = (int)LuaScriptMgr.GetNumber(L, 2);
		int column = (int)LuaScriptMgr.GetNumber(L, 3);
		SuperScrollView.LoopGridViewItem o = obj.GetShownItemByRowColumn(row, column);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAllGridSetting(IntPtr L)
	{
		// Takes only the view. The grid settings it refreshes are the ones set through the setters
		// and Set calls in this class.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateAllGridSetting();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGridFixedGroupCount(IntPtr L)
	{
		// Three slots are expected: the view, a GridFixedType given as a number, and a count.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		// The number is truncated to an int and then cast to the enum, so 1.0 gives the member
		// whose value is 1. A number that matches no defined member passes through unchecked.
		SuperScrollView.GridFixedType fixType = (SuperScrollView.GridFixedType)(int)LuaScriptMgr.GetNumber(L, 2);
		// The count is truncated toward zero like every other int argument here, so 3.8 becomes 3.
		int count = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetGridFixedGroupCount(fixType, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		// Slot 2 is read as a Vector2, the same conversion the ItemSize property setter uses.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.SetItemSize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemPadding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		// Slot 2 is read as a Vector2, the same conversion the ItemPadding property setter uses.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.SetItemPadding(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPadding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		// Slot 2 must be a RectOffset, the same requirement as the Padding property setter.
		UnityEngine.RectOffset arg0 = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.RectOffset));
		obj.SetPadding(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateContentSize(IntPtr L)
	{
		// This and the update, recycle and snap callbacks below take only the view, check for
		// exactly one slot and push nothing. What each one does is entirely up to the LoopGridView
		// member it calls.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateContentSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VaildAndSetContainerPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.VaildAndSetContainerPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllTmpRecycledItem(IntPtr L)
	{
		// Same one-slot form as the update calls above; no result is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.ClearAllTmpRecycledItem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleAllItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.RecycleAllItem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGridViewContent(IntPtr L)
	{
		// Takes only the view and returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateGridViewContent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateStartEndPadding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateStartEndPadding();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateItemSize(IntPtr L)
	{
		// Takes only the view and returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateItemSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateColumnRowCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.UpdateColumnRowCount();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishSnapImmediately(IntPtr L)
	{
		// The last forwarding callback. Like the other parameterless ones, it returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopGridView obj = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopGridView");
		obj.FinishSnapImmediately();
		return 0;
	}

	/// <summary>
	/// Backs Lua's == through the "__eq" entry. Both slots are resolved and converted with as, so
	/// any value that is not a UnityEngine.Object becomes null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null. Two
		// references to one view give true. Two values that are not Unity objects both become null
		// and also give true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType. C# static initialization sets it before any of the class's static
	/// members can read it.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopGridView);
}

/*
 * Exposes the SuperScrollView.LoopListView2 scroll-list component to Lua through the LuaInterface
 * binding layer. Register builds one table of method callbacks and one of property getter and
 * setter pairs, then hands both to LuaScriptMgr.RegisterLib under the Lua name LoopListView2, with
 * the component type and MonoBehaviour as its base. None of the callbacks can be reached from Lua
 * until that has run. Each callback reads its arguments off the Lua stack by position, converts
 * them to C# types, calls the member of the same name and pushes any result back, returning how
 * many values it pushed. The static classType is shared state, and only GetClassType reads it.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state. Every callback is static and works only on the Lua state pointer it is
/// handed, so the same functions serve every LoopListView2 object that Lua touches.
/// </summary>
public class SuperScrollView_LoopListView2Wrap
{
	/// <summary>
	/// Must run for a Lua state before any script there uses LoopListView2. The strings in both
	/// tables are the names Lua code sees. Renaming a C# method changes nothing on the Lua side,
	/// but renaming a string breaks every script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Method table: each entry pairs a Lua-visible name with the static callback that serves
		// it. Besides the component's own methods, it maps New to a callback that only raises an
		// error and GetClassType to the cached Type. It also maps the __eq metamethod, so Lua's ==
		// on two wrapped objects goes through Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetItemPrefabConfData", GetItemPrefabConfData),
			new LuaMethod("OnItemPrefabChanged", OnItemPrefabChanged),
			new LuaMethod("InitListView", InitListView),
			new LuaMethod("ResetListView", ResetListView),
			new LuaMethod("SetListItemCount", SetListItemCount),
			new LuaMethod("GetShownItemByItemIndex", GetShownItemByItemIndex),
			new LuaMethod("GetShownItemNearestItemIndex", GetShownItemNearestItemIndex),
			new LuaMethod("GetShownItemByIndex", GetShownItemByIndex),
			new LuaMethod("GetShownItemByIndexWithoutCheck", GetShownItemByIndexWithoutCheck),
			new LuaMethod("GetIndexInShownItemList", GetIndexInShownItemList),
			new LuaMethod("DoActionForEachShownItem", DoActionForEachShownItem),
			new LuaMethod("NewListViewItem", NewListViewItem),
			new LuaMethod("OnItemSizeChanged", OnItemSizeChanged),
			new LuaMethod("RefreshItemByItemIndex", RefreshItemByItemIndex),
			new LuaMethod("FinishSnapImmediately", FinishSnapImmediately),
			new LuaMethod("MovePanelToItemIndex", MovePanelToItemIndex),
			new LuaMethod("RefreshAllShownItem", RefreshAllShownItem),
			new LuaMethod("RefreshAllShownItemWithFirstIndex", RefreshAllShownItemWithFirstIndex),
			new LuaMethod("RefreshAllShownItemWithFirstIndexAndPos", RefreshAllShownItemWithFirstIndexAndPos),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("GetItemCornerPosInViewPort", GetItemCornerPosInViewPort),
			new LuaMethod("UpdateAllShownItemSnapData", UpdateAllShownItemSnapData),
			new LuaMethod("ClearSnapData", ClearSnapData),
			new LuaMethod("SetSnapTargetItemIndex", SetSnapTargetItemIndex),
			new LuaMethod("ForceSnapUpdateCheck", ForceSnapUpdateCheck),
			new LuaMethod("UpdateListView", UpdateListView),
			new LuaMethod("New", _CreateSuperScrollView_LoopListView2),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table: each entry gives a getter and a setter callback, and a null setter
		// leaves the member with no write path from Lua. Twelve of the twenty-one entries have no
		// setter. The nine writable ones are the five delegate fields plus ArrangeType,
		// ItemSnapEnable, SupportScrollBar and SnapMoveDefaultMaxAbsVec.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mOnBeginDragAction", get_mOnBeginDragAction, set_mOnBeginDragAction),
			new LuaField("mOnDragingAction", get_mOnDragingAction, set_mOnDragingAction),
			new LuaField("mOnEndDragAction", get_mOnEndDragAction, set_mOnEndDragAction),
			new LuaField("mOnSnapItemFinished", get_mOnSnapItemFinished, set_mOnSnapItemFinished),
			new LuaField("mOnSnapNearestChanged", get_mOnSnapNearestChanged, set_mOnSnapNearestChanged),
			new LuaField("ArrangeType", get_ArrangeType, set_ArrangeType),
			new LuaField("ItemPrefabDataList", get_ItemPrefabDataList, null),
			new LuaField("ItemList", get_ItemList, null),
			new LuaField("IsVertList", get_IsVertList, null),
			new LuaField("ItemTotalCount", get_ItemTotalCount, null),
			new LuaField("ContainerTrans", get_ContainerTrans, null),
			new LuaField("ScrollRect", get_ScrollRect, null),
			new LuaField("IsDraging", get_IsDraging, null),
			new LuaField("ItemSnapEnable", get_ItemSnapEnable, set_ItemSnapEnable),
			new LuaField("SupportScrollBar", get_SupportScrollBar, set_SupportScrollBar),
			new LuaField("SnapMoveDefaultMaxAbsVec", get_SnapMoveDefaultMaxAbsVec, set_SnapMoveDefaultMaxAbsVec),
			new LuaField("ShownItemCount", get_ShownItemCount, null),
			new LuaField("ViewPortSize", get_ViewPortSize, null),
			new LuaField("ViewPortWidth", get_ViewPortWidth, null),
			new LuaField("ViewPortHeight", get_ViewPortHeight, null),
			new LuaField("CurSnapNearestItemIndex", get_CurSnapNearestItemIndex, null),
		};

		// The Lua-side name drops the SuperScrollView namespace, so scripts use the short name
		// LoopListView2. MonoBehaviour is passed as the base type of the registered type.
		LuaScriptMgr.RegisterLib(L, "LoopListView2", typeof(SuperScrollView.LoopListView2), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Registered as New. It always raises a Lua error, because the component is a MonoBehaviour
	/// and Unity does not let code construct one with new. Lua must therefore obtain instances some
	/// other way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopListView2(IntPtr L)
	{
		// In the Lua C API, luaL_error raises the error and does not return. The return below
		// exists only to satisfy the C# compiler.
		LuaDLL.luaL_error(L, "SuperScrollView.LoopListView2 class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type cached in classType as its single result. It reads nothing from the
	/// stack and performs no argument count check, so any arguments are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for a delegate field. Stack slot 1 holds the object being indexed, and GetLuaObject
	/// returns the C# object behind it. The direct cast throws InvalidCastException if that object
	/// is non-null but of another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnBeginDragAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		// A null object is reported as a Lua error whose wording depends on what slot 1 really
		// holds. A Lua table gets the unknown-member message, and anything else gets the nil-index
		// message. Every getter and setter below repeats this guard with its own member name.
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

		// Pushes the field's current delegate value as one result. That value may be the closure
		// built by set_mOnBeginDragAction rather than the Lua function originally assigned.
		LuaScriptMgr.Push(L, obj.mOnBeginDragAction);
		return 1;
	}

	/// <summary>
	/// Same guard and push as get_mOnBeginDragAction, for mOnDragingAction. The spelling Draging
	/// must match both the C# member and the name registered in the property table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnDragingAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

	/// <summary>
	/// Same pattern for the end-of-drag delegate field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnEndDragAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Returns the two-argument delegate. If a script assigned a Lua function, Lua gets back the C#
	/// closure built by set_mOnSnapItemFinished, not the original function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnSnapItemFinished(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

	/// <summary>
	/// Same pattern as get_mOnSnapItemFinished, for mOnSnapNearestChanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnSnapNearestChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Both readable and writable from Lua. The matching setter takes the enum as a plain number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArrangeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

	/// <summary>
	/// No setter is registered for this entry. Unlike most getters here, it pushes through
	/// PushObject instead of a typed Push call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabDataList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		LuaScriptMgr.PushObject(L, obj.ItemPrefabDataList);
		return 1;
	}

	/// <summary>
	/// Also pushed through PushObject, and also has no registered setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ItemList);
		return 1;
	}

	/// <summary>
	/// Read-only boolean, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVertList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsVertList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsVertList on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsVertList);
		return 1;
	}

	/// <summary>
	/// Read-only integer. Nothing in this wrapper writes it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemTotalCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

	/// <summary>
	/// Read-only, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContainerTrans(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Read-only, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Read-only boolean, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDraging(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Paired with set_ItemSnapEnable, so this flag can be both read and written from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSnapEnable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
	/// Paired with set_SupportScrollBar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SupportScrollBar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SupportScrollBar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SupportScrollBar on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SupportScrollBar);
		return 1;
	}

	/// <summary>
	/// Paired with set_SnapMoveDefaultMaxAbsVec, which narrows the written number to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SnapMoveDefaultMaxAbsVec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SnapMoveDefaultMaxAbsVec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SnapMoveDefaultMaxAbsVec on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SnapMoveDefaultMaxAbsVec);
		return 1;
	}

	/// <summary>
	/// Read-only count, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShownItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShownItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShownItemCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ShownItemCount);
		return 1;
	}

	/// <summary>
	/// Read-only. ViewPortWidth and ViewPortHeight below are separate read-only entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ViewPortSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ViewPortSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ViewPortSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

	/// <summary>
	/// Read-only integer, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurSnapNearestItemIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurSnapNearestItemIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurSnapNearestItemIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurSnapNearestItemIndex);
		return 1;
	}

	/// <summary>
	/// Setter for a no-argument delegate field. The new value is at slot 3, after the object at 1
	/// and the member name at 2. The same null-object guard as the getters runs first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnBeginDragAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		// Any value that is not a Lua function, such as an existing .NET delegate, goes through
		// GetNetObject and is cast to System.Action.
		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnBeginDragAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// A Lua function is wrapped in a C# closure that holds the LuaFunction reference. Each
			// time the component invokes the Action, func.Call() runs the Lua function with no
			// arguments. Plain assignment replaces any previous delegate rather than adding to it.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnBeginDragAction = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Same two paths as set_mOnBeginDragAction, for the mOnDragingAction field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnDragingAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnDragingAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnDragingAction = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Same two paths again, for mOnEndDragAction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnEndDragAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnEndDragAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnEndDragAction = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for a delegate that receives the list view and a LoopListViewItem2. A non-function
	/// value is cast to exactly that Action type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnSnapItemFinished(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnSnapItemFinished = (System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>));
		}
		else
		{
			// The closure captures both the LuaFunction and the state pointer L from this setter
			// call, and uses them on every later invocation.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnSnapItemFinished = (param0, param1) =>
			{
				// BeginPCall returns a top marker that PCall and EndPCall take back. The 2 passed
				// to PCall matches the two values pushed between them, so the list view arrives as
				// the first Lua argument and the item as the second. Adding an argument means
				// adding a Push and raising that count.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	/// <summary>
	/// Same shape as set_mOnSnapItemFinished. A Lua function receives the list view and the item,
	/// in that order, as its two arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnSnapNearestChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		if (LuaDLL.lua_type(L, 3) != LuaTypes.LUA_TFUNCTION)
		{
			obj.mOnSnapNearestChanged = (System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnSnapNearestChanged = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ArrangeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		// The Lua number is cast straight to the enum with no range check. For example, 1.7
		// truncates to 1 and selects the member whose underlying value is 1. A number with no
		// named member is still stored as that raw value.
		SuperScrollView.ListItemArrangeType arg0 = (SuperScrollView.ListItemArrangeType)LuaScriptMgr.GetNumber(L, 3);
		obj.ArrangeType = arg0;
		return 0;
	}

	/// <summary>
	/// Writes the flag straight to the component's property. Any side effects come from that
	/// property, not from this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemSnapEnable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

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

		bool arg0 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ItemSnapEnable = arg0;
		return 0;
	}

	/// <summary>
	/// Same direct write as set_ItemSnapEnable, for SupportScrollBar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SupportScrollBar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SupportScrollBar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SupportScrollBar on a nil value");
			}
		}

		bool arg0 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SupportScrollBar = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SnapMoveDefaultMaxAbsVec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SnapMoveDefaultMaxAbsVec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SnapMoveDefaultMaxAbsVec on a nil value");
			}
		}

		// Lua numbers are doubles, and the cast to float keeps about seven significant digits. For
		// example, writing 0.1 and reading it back through the getter gives roughly 0.10000000149.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SnapMoveDefaultMaxAbsVec = arg0;
		return 0;
	}

	/// <summary>
	/// The method wrappers from here on share one shape. CheckArgsCount counts the object itself,
	/// so 2 means self plus one argument. Slot 1 is resolved with GetUnityObjectSelf, and later
	/// slots are read in parameter order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemPrefabConfData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The string from slot 2 is passed as the key, and whatever comes back is pushed through
		// PushObject as the single result.
		SuperScrollView.ItemPrefabConfData o = obj.GetItemPrefabConfData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a prefab name string and pushes nothing, so Lua gets zero results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnItemPrefabChanged(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnItemPrefabChanged(arg0);
		return 0;
	}

	/// <summary>
	/// Needs four stack values: self, an item count, the item factory and the init parameters,
	/// which are passed to the component in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitListView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// The count is truncated toward zero, so 10.9 arrives as 10 and -0.5 as 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The factory is a Func of this exact signature: a .NET one, or a Lua function that
		// GetNetObject turns into one.
		System.Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2> arg1 = (System.Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Func<SuperScrollView.LoopListView2, int, SuperScrollView.LoopListViewItem2>));
		// The init parameters must already exist as a .NET object of that type. They are fetched
		// by GetNetObject and cast.
		SuperScrollView.LoopListViewInitParam arg2 = (SuperScrollView.LoopListViewInitParam)LuaScriptMgr.GetNetObject(L, 4, typeof(SuperScrollView.LoopListViewInitParam));
		obj.InitListView(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Takes one boolean after self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetListView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ResetListView(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListItemCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// A double outside int range cast to int in unchecked C# gives an unspecified value, so
		// counts passed from Lua must stay within int range.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetListItemCount(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Each of the four lookups that follow takes one integer after self and pushes one
	/// LoopListViewItem2. They differ only in which component method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.LoopListViewItem2 o = obj.GetShownItemByItemIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemNearestItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.LoopListViewItem2 o = obj.GetShownItemNearestItemIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.LoopListViewItem2 o = obj.GetShownItemByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByIndexWithoutCheck(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.LoopListViewItem2 o = obj.GetShownItemByIndexWithoutCheck(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIndexInShownItemList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// The item in slot 2 is fetched as a Unity object of type LoopListViewItem2 and cast. The
		// component's int answer is pushed back as a number.
		SuperScrollView.LoopListViewItem2 arg0 = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetUnityObject(L, 2, typeof(SuperScrollView.LoopListViewItem2));
		int o = obj.GetIndexInShownItemList(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoActionForEachShownItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// Like InitListView, the action is a .NET delegate or a Lua function that GetNetObject
		// turns into one.
		System.Action<SuperScrollView.LoopListViewItem2,object> arg0 = (System.Action<SuperScrollView.LoopListViewItem2,object>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<SuperScrollView.LoopListViewItem2,object>));
		// GetVarObject accepts any Lua value as a plain object. The component receives that same
		// object together with the action, as the second argument of the call.
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.DoActionForEachShownItem(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes a prefab name string and pushes the item the component returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewListViewItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		SuperScrollView.LoopListViewItem2 o = obj.NewListViewItem(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one integer after self, truncated like every other int argument here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnItemSizeChanged(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnItemSizeChanged(arg0);
		return 0;
	}

	/// <summary>
	/// Same single-integer shape as OnItemSizeChanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshItemByItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RefreshItemByItemIndex(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only self, hence the expected count of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FinishSnapImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		obj.FinishSnapImmediately();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePanelToItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The second argument is narrowed from double to float. It is passed after the truncated
		// integer index.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.MovePanelToItemIndex(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllShownItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		obj.RefreshAllShownItem();
		return 0;
	}

	/// <summary>
	/// Takes one integer after self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllShownItemWithFirstIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RefreshAllShownItemWithFirstIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllShownItemWithFirstIndexAndPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The position is read from slot 3 by GetVector3. It follows the integer index in the
		// component call.
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.RefreshAllShownItemWithFirstIndexAndPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The three drag wrappers share one shape. Each takes a PointerEventData from slot 2, fetched
	/// as a .NET object and cast, and forwards it to the component's matching drag method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemCornerPosInViewPort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		SuperScrollView.LoopListViewItem2 arg0 = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetUnityObject(L, 2, typeof(SuperScrollView.LoopListViewItem2));
		// The corner is passed as a number and cast to ItemCornerEnum without a range check, so
		// 2.9 becomes the value 2.
		SuperScrollView.ItemCornerEnum arg1 = (SuperScrollView.ItemCornerEnum)LuaScriptMgr.GetNumber(L, 3);
		// The Vector3 result is pushed as the single return value.
		UnityEngine.Vector3 o = obj.GetItemCornerPosInViewPort(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAllShownItemSnapData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		obj.UpdateAllShownItemSnapData();
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSnapData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		obj.ClearSnapData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSnapTargetItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// The item index is truncated to int and the second value narrowed to float, then both go
		// to the component in that order.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSnapTargetItemIndex(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceSnapUpdateCheck(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		obj.ForceSnapUpdateCheck();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateListView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		SuperScrollView.LoopListView2 obj = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopListView2");
		// The four floats are passed in stack order, with slots 2 to 5 becoming the first to
		// fourth parameters. Each one is narrowed from double.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.UpdateListView(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator yields null for anything that is not a UnityEngine.Object, including
		// plain Lua tables. Two such non-Unity values therefore compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed list
		// view compares equal to a value that became null above. Two live objects are equal only
		// when they are the same instance.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Initialized once for the class and read by every GetClassType call.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopListView2);
}

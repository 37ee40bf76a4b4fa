/*
 * Exposes the scroll view component `SuperScrollView.LoopStaggeredGridView` to Lua scripts through
 * the LuaInterface binding layer. `Register` builds two tables and hands them to
 * `LuaScriptMgr.RegisterLib`: one maps script-visible method names to the static callbacks, and
 * the other maps field names to getter and setter callbacks. Each callback follows the Lua
 * C-function convention: it reads its inputs from stack slots starting at 1, forwards them to the
 * component, pushes any result, and returns how many values it pushed. Field accessors find the
 * component through `GetLuaObject`, while method bindings read it with `GetUnityObjectSelf` after
 * checking the argument count. The static `classType` field is shared by `GetClassType`.
 */
using System;
using LuaInterface;


/// <summary>
/// Stateless container for the binding callbacks; the only static field is `classType`, which is
/// set once when the type is initialised.
/// </summary>
public class SuperScrollView_LoopStaggeredGridViewWrap
{
	/// <summary>
	/// Must run once per Lua state before any script touches the `LoopStaggeredGridView` table,
	/// because every callback below is reachable only through the tables it registers.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name a script calls with the callback that runs. `New` points at a
		// callback that always raises an error, and `__eq` becomes the equality metamethod, so `a
		// == b` in Lua compares the underlying Unity objects.
		LuaMethod[] regs =
		{
			new LuaMethod("GetItemGroupByIndex", GetItemGroupByIndex),
			new LuaMethod("GetItemPrefabConfData", GetItemPrefabConfData),
			new LuaMethod("InitListView", InitListView),
			new LuaMethod("ResetGridViewLayoutParam", ResetGridViewLayoutParam),
			new LuaMethod("NewListViewItem", NewListViewItem),
			new LuaMethod("SetListItemCount", SetListItemCount),
			new LuaMethod("MovePanelToItemIndex", MovePanelToItemIndex),
			new LuaMethod("GetShownItemByItemIndex", GetShownItemByItemIndex),
			new LuaMethod("RefreshAllShownItem", RefreshAllShownItem),
			new LuaMethod("OnItemSizeChanged", OnItemSizeChanged),
			new LuaMethod("RefreshItemByItemIndex", RefreshItemByItemIndex),
			new LuaMethod("ResetListView", ResetListView),
			new LuaMethod("RecycleAllItem", RecycleAllItem),
			new LuaMethod("RecycleItemTmp", RecycleItemTmp),
			new LuaMethod("ClearAllTmpRecycledItem", ClearAllTmpRecycledItem),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("GetItemIndexData", GetItemIndexData),
			new LuaMethod("UpdateAllGroupShownItemsPos", UpdateAllGroupShownItemsPos),
			new LuaMethod("GetItemAbsPosByItemIndex", GetItemAbsPosByItemIndex),
			new LuaMethod("GetNewItemByGroupAndIndex", GetNewItemByGroupAndIndex),
			new LuaMethod("UpdateListViewWithDefault", UpdateListViewWithDefault),
			new LuaMethod("UpdateListView", UpdateListView),
			new LuaMethod("GetContentSize", GetContentSize),
			new LuaMethod("UpdateContentSize", UpdateContentSize),
			new LuaMethod("New", _CreateSuperScrollView_LoopStaggeredGridView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Fields with a null setter are read-only from Lua. Only the three drag callbacks and
		// `ArrangeType` have setters here, so assigning to any other listed name has no setter to
		// run.
		LuaField[] fields =
		{
			new LuaField("mOnBeginDragAction", get_mOnBeginDragAction, set_mOnBeginDragAction),
			new LuaField("mOnDragingAction", get_mOnDragingAction, set_mOnDragingAction),
			new LuaField("mOnEndDragAction", get_mOnEndDragAction, set_mOnEndDragAction),
			new LuaField("ArrangeType", get_ArrangeType, set_ArrangeType),
			new LuaField("ItemPrefabDataList", get_ItemPrefabDataList, null),
			new LuaField("ListUpdateCheckFrameCount", get_ListUpdateCheckFrameCount, null),
			new LuaField("IsVertList", get_IsVertList, null),
			new LuaField("ItemTotalCount", get_ItemTotalCount, null),
			new LuaField("ContainerTrans", get_ContainerTrans, null),
			new LuaField("ScrollRect", get_ScrollRect, null),
			new LuaField("IsDraging", get_IsDraging, null),
			new LuaField("LayoutParam", get_LayoutParam, null),
			new LuaField("IsInited", get_IsInited, null),
			new LuaField("ViewPortSize", get_ViewPortSize, null),
			new LuaField("ViewPortWidth", get_ViewPortWidth, null),
			new LuaField("ViewPortHeight", get_ViewPortHeight, null),
			new LuaField("CurMaxCreatedItemIndexCount", get_CurMaxCreatedItemIndexCount, null),
		};

		// Publishes the tables under the global name `LoopStaggeredGridView`, passing
		// `MonoBehaviour` as the base type.
		LuaScriptMgr.RegisterLib(L, "LoopStaggeredGridView", typeof(SuperScrollView.LoopStaggeredGridView), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to `New`; scripts cannot construct this component, so they must obtain an existing
	/// instance from other bindings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopStaggeredGridView(IntPtr L)
	{
		// `luaL_error` raises a Lua error carrying this message, so the caller sees a script error
		// instead of a value.
		LuaDLL.luaL_error(L, "SuperScrollView.LoopStaggeredGridView class does not have a constructor function");
		// Zero results are reported for the error path.
		return 0;
	}

	/// <summary>
	/// Returns the `System.Type` stored in `classType` as a single Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached type object instead of calling `typeof` on each request.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for the begin-drag callback; the pattern here is repeated by every getter below. Slot
	/// 1 holds the object being indexed, as in any Lua `__index` call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnBeginDragAction(IntPtr L)
	{
		// `GetLuaObject` returns null when slot 1 does not map to a wrapped object, and the null
		// check below handles that case.
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

		// Chooses between two error messages depending on what the script indexed.
		if (obj == null)
		{
			// A plain Lua table in slot 1 means the script used this name on a table that is not
			// the component, so the error reports an unknown member.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mOnBeginDragAction");
			}
			else
			{
				// Any other non-object value, typically nil, gets the nil-index message that Lua
				// scripts expect.
				LuaDLL.luaL_error(L, "attempt to index mOnBeginDragAction on a nil value");
			}
		}

		// Pushes the stored `System.Action` as it stands; a delegate set from Lua comes back as
		// the wrapper closure built by the setter, not as the original Lua function.
		LuaScriptMgr.Push(L, obj.mOnBeginDragAction);
		// One value is returned to the script.
		return 1;
	}

	/// <summary>
	/// Reads the dragging callback using the same null and table checks as the begin-drag getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnDragingAction(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Reads the end-drag callback using the same checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mOnEndDragAction(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Reads the arrangement enum; the matching setter converts a number back into this enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArrangeType(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		// The enum value is pushed with `Push` as-is.
		LuaScriptMgr.Push(L, obj.ArrangeType);
		return 1;
	}

	/// <summary>
	/// Read-only in Lua, because it is registered without a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabDataList(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		// The list is pushed with `PushObject`, as this file does for other non-Unity reference
		// results. The script receives a handle to the list itself, so changing its contents from
		// Lua affects the component.
		LuaScriptMgr.PushObject(L, obj.ItemPrefabDataList);
		return 1;
	}

	/// <summary>
	/// Read-only frame-count value, pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ListUpdateCheckFrameCount(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ListUpdateCheckFrameCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ListUpdateCheckFrameCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ListUpdateCheckFrameCount);
		return 1;
	}

	/// <summary>
	/// Read-only flag, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVertList(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only count of list items, as currently held by the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemTotalCount(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only container reference, pushed with `Push`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContainerTrans(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only scroll rect reference, pushed with `Push`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only drag-state flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDraging(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only layout parameters object, pushed with `PushObject` like the prefab list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LayoutParam(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LayoutParam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LayoutParam on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.LayoutParam);
		return 1;
	}

	/// <summary>
	/// Read-only flag for whether the view has been initialised.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInited(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsInited");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsInited on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsInited);
		return 1;
	}

	/// <summary>
	/// Read-only viewport size, pushed with `Push`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortSize(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

	/// <summary>
	/// Read-only viewport width.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortWidth(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

	/// <summary>
	/// Read-only viewport height.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewPortHeight(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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
	/// Read-only created-index count from the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurMaxCreatedItemIndexCount(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurMaxCreatedItemIndexCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurMaxCreatedItemIndexCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurMaxCreatedItemIndexCount);
		return 1;
	}

	/// <summary>
	/// Setter for the begin-drag callback. As in any Lua `__newindex` call, the stack holds the
	/// object, the key and the new value, so the value is in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnBeginDragAction(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		// A Lua function cannot be stored in a `System.Action` field directly, so it is detected
		// here and wrapped.
		if (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TFUNCTION)
		{
			// The `LuaFunction` reference is captured by the closure below and lives as long as
			// the closure is stored in the field.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The wrapper calls the Lua function with no arguments, matching `System.Action`, and
			// drops any value the function returns.
			obj.mOnBeginDragAction = () =>
			{
				func.Call();
			};
		}
		else
		{
			// Any non-function value is read as a .NET `System.Action`, for example a delegate
			// obtained from another binding.
			obj.mOnBeginDragAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}

		// Setters push nothing and so return 0.
		return 0;
	}

	/// <summary>
	/// Dragging-callback setter; it reads the value from slot 3 and wraps Lua functions the same
	/// way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnDragingAction(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		if (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnDragingAction = () =>
			{
				func.Call();
			};
		}
		else
		{
			obj.mOnDragingAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}

		return 0;
	}

	/// <summary>
	/// End-drag callback setter with the same wrapping of Lua functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mOnEndDragAction(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		if (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			obj.mOnEndDragAction = () =>
			{
				func.Call();
			};
		}
		else
		{
			obj.mOnEndDragAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}

		return 0;
	}

	/// <summary>
	/// Setter for the arrangement enum, which takes its value from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ArrangeType(IntPtr L)
	{
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetLuaObject(L, 1);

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

		// The Lua number is truncated to an integer and cast to the enum, so 1.0 or 1.9 both
		// select the member whose value is 1.
		obj.ArrangeType = (SuperScrollView.ListItemArrangeType)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Method bindings take the component in slot 1 and the method arguments from slot 2 onward.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemGroupByIndex(IntPtr L)
	{
		// The count includes the component itself, so 2 means one real argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		// Lua numbers are doubles; casting to int truncates toward zero, so 3.8 becomes 3 and -0.5
		// becomes 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		var result = obj.GetItemGroupByIndex(arg0);
		// The group object is returned to Lua with `PushObject`.
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	/// <summary>
	/// Looks up prefab configuration by the string key in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemPrefabConfData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		// The key is read as a Lua string before it is forwarded.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		var result = obj.GetItemPrefabConfData(arg0);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	/// <summary>
	/// Initialisation binding that takes four arguments after the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitListView(IntPtr L)
	{
		// Five stack values are expected: the component, an int, a layout parameter object, a
		// factory delegate and an init parameter object.
		LuaScriptMgr.CheckArgsCount(L, 5);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		// Truncated to int in the same way as the other integer arguments.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.GridViewLayoutParam arg1 = (SuperScrollView.GridViewLayoutParam)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperScrollView.GridViewLayoutParam));
		// The factory is a .NET Func delegate or a Lua function that GetNetObject turns into one.
		System.Func<SuperScrollView.LoopStaggeredGridView, int, SuperScrollView.LoopStaggeredGridViewItem> arg2 = (System.Func<SuperScrollView.LoopStaggeredGridView, int, SuperScrollView.LoopStaggeredGridViewItem>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Func<SuperScrollView.LoopStaggeredGridView, int, SuperScrollView.LoopStaggeredGridViewItem>));
		// The init parameter object is read as a .NET object of the stated type.
		SuperScrollView.StaggeredGridViewInitParam arg3 = (SuperScrollView.StaggeredGridViewInitParam)LuaScriptMgr.GetNetObject(L, 5, typeof(SuperScrollView.StaggeredGridViewInitParam));
		// The arguments are forwarded in stack order; nothing is pushed, so the binding returns 0.
		obj.InitListView(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Passes an int and a fresh layout parameter object to the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetGridViewLayoutParam(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		SuperScrollView.GridViewLayoutParam arg1 = (SuperScrollView.GridViewLayoutParam)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperScrollView.GridViewLayoutParam));
		obj.ResetGridViewLayoutParam(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Creates an item from a string key and returns it to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewListViewItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		var result = obj.NewListViewItem(arg0);
		// Uses `Push`, like the other item-returning bindings.
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Forwards an item count with a boolean flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListItemCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The flag is read from slot 3 as a Lua boolean.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetListItemCount(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes an int index and a float, both converted from Lua numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MovePanelToItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The double is narrowed to float, so very precise Lua values lose some digits.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.MovePanelToItemIndex(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Returns the shown item for the truncated index from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShownItemByItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		var result = obj.GetShownItemByItemIndex(arg0);
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Takes no arguments besides the component and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllShownItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.RefreshAllShownItem();
		return 0;
	}

	/// <summary>
	/// Forwards an item index after truncating it to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnItemSizeChanged(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnItemSizeChanged(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards an item index for refresh.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshItemByItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RefreshItemByItemIndex(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a single boolean read from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetListView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ResetListView(arg0);
		return 0;
	}

	/// <summary>
	/// Takes no extra arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleAllItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.RecycleAllItem();
		return 0;
	}

	/// <summary>
	/// Hands one item back to the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleItemTmp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		// The item is read with `GetUnityObject`, which treats `LoopStaggeredGridViewItem` as a
		// Unity object type.
		SuperScrollView.LoopStaggeredGridViewItem arg0 = (SuperScrollView.LoopStaggeredGridViewItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(SuperScrollView.LoopStaggeredGridViewItem));
		obj.RecycleItemTmp(arg0);
		return 0;
	}

	/// <summary>
	/// Takes no extra arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllTmpRecycledItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.ClearAllTmpRecycledItem();
		return 0;
	}

	/// <summary>
	/// Lets Lua forward a pointer event to the component's begin-drag handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		// The event data in slot 2 is read as a .NET object of type `PointerEventData`.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a pointer event to the end-drag handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a pointer event to the drag handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Returns index data for an item, using `PushObject`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemIndexData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		var result = obj.GetItemIndexData(arg0);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	/// <summary>
	/// Takes no extra arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateAllGroupShownItemsPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.UpdateAllGroupShownItemsPos();
		return 0;
	}

	/// <summary>
	/// Returns the absolute position that the component computes for an item index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemAbsPosByItemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		var result = obj.GetItemAbsPosByItemIndex(arg0);
		// The position is a float (-1 when the item has no place yet), pushed back as a Lua number.
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Takes two integers, a group and an index, both truncated from Lua numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNewItemByGroupAndIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The second integer comes from slot 3, after the group value in slot 2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		var result = obj.GetNewItemByGroupAndIndex(arg0, arg1);
		// The new item is pushed with `Push`, as the other item results are.
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Update call that takes no arguments beyond the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateListViewWithDefault(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.UpdateListViewWithDefault();
		return 0;
	}

	/// <summary>
	/// Update overload taking four floats in stack order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateListView(IntPtr L)
	{
		// The count of 5 covers the component plus the four floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Each float is narrowed from a double independently; they are forwarded in slot order 2
		// to 5.
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.UpdateListView(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Returns the content size that the component computes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetContentSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		var result = obj.GetContentSize();
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	/// <summary>
	/// Takes no extra arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateContentSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperScrollView.LoopStaggeredGridView obj = (SuperScrollView.LoopStaggeredGridView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperScrollView.LoopStaggeredGridView");
		obj.UpdateContentSize();
		return 0;
	}

	/// <summary>
	/// Equality metamethod registered as `__eq`.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` cast yields null for anything that is not a `UnityEngine.Object`.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded `==`, so a destroyed object compares equal to null. If
		// neither operand is a Unity object, both casts give null and the result is true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once and pushed by `GetClassType`.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopStaggeredGridView);
}

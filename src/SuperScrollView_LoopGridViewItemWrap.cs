/*
 * Exposes SuperScrollView.LoopGridViewItem components to Lua scripts through LuaInterface, under
 * the Lua name "LoopGridViewItem". Register builds a method table and a field table of static
 * callbacks and hands both to LuaScriptMgr, declaring UnityEngine.MonoBehaviour as the base type.
 * Every field callback reads the target component from Lua stack slot 1 and raises a Lua error
 * when it cannot be resolved. Setters take the new value from slot 3 and convert it to the
 * property's C# type. Getters push one result, and setters push none.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members: the registration entry point, one callback per exposed member and the
/// cached type object, so no instance of this class is ever needed.
/// </summary>
public class SuperScrollView_LoopGridViewItemWrap
{
	/// <summary>
	/// Must run against a given Lua state before any script in that state touches LoopGridViewItem,
	/// because the accessors below are only reachable through the tables built here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Entries callable on the type itself: a constructor that always fails, a type lookup, and
		// the equality metamethod used by Lua's == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSuperScrollView_LoopGridViewItem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry maps a Lua field name to a getter and a setter callback; CachedRectTransform
		// passes null as its setter, so it is the one read-only field in this list.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("UserObjectData", get_UserObjectData, set_UserObjectData),
			new LuaField("UserIntData1", get_UserIntData1, set_UserIntData1),
			new LuaField("UserIntData2", get_UserIntData2, set_UserIntData2),
			new LuaField("UserStringData1", get_UserStringData1, set_UserStringData1),
			new LuaField("UserStringData2", get_UserStringData2, set_UserStringData2),
			new LuaField("ItemCreatedCheckFrameCount", get_ItemCreatedCheckFrameCount, set_ItemCreatedCheckFrameCount),
			new LuaField("CachedRectTransform", get_CachedRectTransform, null),
			new LuaField("ItemPrefabName", get_ItemPrefabName, set_ItemPrefabName),
			new LuaField("Row", get_Row, set_Row),
			new LuaField("Column", get_Column, set_Column),
			new LuaField("ItemIndex", get_ItemIndex, set_ItemIndex),
			new LuaField("ItemId", get_ItemId, set_ItemId),
			new LuaField("IsInitHandlerCalled", get_IsInitHandlerCalled, set_IsInitHandlerCalled),
			new LuaField("ParentGridView", get_ParentGridView, set_ParentGridView),
			new LuaField("PrevItem", get_PrevItem, set_PrevItem),
			new LuaField("NextItem", get_NextItem, set_NextItem),
		};

		// The base type lets members that are not in these tables come from the MonoBehaviour
		// binding, so Lua code can still use inherited component members on these objects.
		LuaScriptMgr.RegisterLib(L, "LoopGridViewItem", typeof(SuperScrollView.LoopGridViewItem), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Every callback carries this attribute and matches the LuaCSFunction signature, so native Lua
	/// can call it directly; each one returns the number of values it left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSuperScrollView_LoopGridViewItem(IntPtr L)
	{
		// Instances cannot be created from Lua; scripts have to obtain items that already exist as
		// components, and any call to New ends in this error.
		LuaDLL.luaL_error(L, "SuperScrollView.LoopGridViewItem class does not have a constructor function");
		// Present to satisfy the C# signature; luaL_error, as in the Lua C API, raises the error
		// instead of returning normally.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type from the static field at the bottom, so Lua code can pass
		// the exact component type to other bound APIs.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserObjectData(IntPtr L)
	{
		// Slot 1 is the object being indexed; the direct cast means a resolved object of some
		// other type fails with an InvalidCastException rather than with the Lua messages below.
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		// A null result has two causes, and the message reports which one applies.
		if (obj == null)
		{
			// A Lua table in slot 1 means the script indexed a name this binding does not know,
			// while any other value, typically nil, means the script indexed nothing at all.
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserObjectData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserObjectData on a nil value");
			}
		}

		// UserObjectData is typed as object, so PushVarObject is used instead of the typed Push
		// overloads that every other getter uses.
		LuaScriptMgr.PushVarObject(L, obj.UserObjectData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData1(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserIntData1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserIntData1 on a nil value");
			}
		}

		// Pushed as a Lua number; the same pattern of resolve, validate and push repeats for each
		// getter below.
		LuaScriptMgr.Push(L, obj.UserIntData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData2(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserIntData2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserIntData2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserIntData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData1(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserStringData1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserStringData1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserStringData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData2(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserStringData2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserStringData2 on a nil value");
			}
		}

		// Getter for the second string slot; returns the property as it stands.
		LuaScriptMgr.Push(L, obj.UserStringData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemCreatedCheckFrameCount(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemCreatedCheckFrameCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCreatedCheckFrameCount on a nil value");
			}
		}

		// Exposes ItemCreatedCheckFrameCount as a plain number, so Lua can read it and compare it
		// against frame counts it obtains elsewhere.
		LuaScriptMgr.Push(L, obj.ItemCreatedCheckFrameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CachedRectTransform(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CachedRectTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CachedRectTransform on a nil value");
			}
		}

		// Getter with no matching setter; assignments to CachedRectTransform from Lua are not
		// routed to any callback in this class.
		LuaScriptMgr.Push(L, obj.CachedRectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabName(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemPrefabName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemPrefabName on a nil value");
			}
		}

		// Pushes the stored prefab name string.
		LuaScriptMgr.Push(L, obj.ItemPrefabName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Row(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Row");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Row on a nil value");
			}
		}

		// Row and Column are pushed as separate numbers; no check here ties them to ItemIndex,
		// which Lua reads through its own getter.
		LuaScriptMgr.Push(L, obj.Row);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Column(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Column");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Column on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Column);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemIndex(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInitHandlerCalled(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsInitHandlerCalled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsInitHandlerCalled on a nil value");
			}
		}

		// Pushes IsInitHandlerCalled as a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsInitHandlerCalled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentGridView(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ParentGridView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ParentGridView on a nil value");
			}
		}

		// Returns the owning grid view component.
		LuaScriptMgr.Push(L, obj.ParentGridView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrevItem(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PrevItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PrevItem on a nil value");
			}
		}

		// PrevItem and NextItem let Lua walk from one item to its neighbours through the same
		// bound type.
		LuaScriptMgr.Push(L, obj.PrevItem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextItem(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NextItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NextItem on a nil value");
			}
		}

		// Pushes the next item component.
		LuaScriptMgr.Push(L, obj.NextItem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserObjectData(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserObjectData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserObjectData on a nil value");
			}
		}

		// A __newindex call receives (object, key, value), so the value being assigned sits in
		// slot 3 while slot 2 holds the field name that has already been dispatched on.
		obj.UserObjectData = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData1(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserIntData1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserIntData1 on a nil value");
			}
		}

		// The number is truncated toward zero by the int cast: assigning 3.9 stores 3, and
		// assigning -2.7 stores -2.
		obj.UserIntData1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData2(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserIntData2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserIntData2 on a nil value");
			}
		}

		// Same conversion as UserIntData1; fractional parts are dropped silently.
		obj.UserIntData2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData1(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserStringData1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserStringData1 on a nil value");
			}
		}

		// Converts slot 3 to a string through LuaScriptMgr.
		obj.UserStringData1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData2(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserStringData2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserStringData2 on a nil value");
			}
		}

		obj.UserStringData2 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemCreatedCheckFrameCount(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemCreatedCheckFrameCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCreatedCheckFrameCount on a nil value");
			}
		}

		// Frame counts set from Lua go through the same truncating conversion as the other integer
		// fields.
		obj.ItemCreatedCheckFrameCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemPrefabName(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemPrefabName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemPrefabName on a nil value");
			}
		}

		// Stores the prefab name given from Lua; this setter does not load or compare anything
		// against it.
		obj.ItemPrefabName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Row(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Row");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Row on a nil value");
			}
		}

		// Each setter below writes only its own property; changing Row here does not update Column
		// or ItemIndex.
		obj.Row = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Column(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Column");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Column on a nil value");
			}
		}

		obj.Column = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemIndex(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemIndex on a nil value");
			}
		}

		// Writes ItemIndex alone, with the same truncation as the other integer setters.
		obj.ItemIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemId(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		// ItemId is converted and stored the same way as the other integer fields.
		obj.ItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsInitHandlerCalled(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsInitHandlerCalled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsInitHandlerCalled on a nil value");
			}
		}

		// Reads slot 3 as a boolean, which lets scripts set IsInitHandlerCalled directly.
		obj.IsInitHandlerCalled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParentGridView(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ParentGridView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ParentGridView on a nil value");
			}
		}

		// Requests a Unity object of type LoopGridView from slot 3, passing the expected type so
		// LuaScriptMgr can check the argument before the cast.
		obj.ParentGridView = (SuperScrollView.LoopGridView)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperScrollView.LoopGridView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PrevItem(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PrevItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PrevItem on a nil value");
			}
		}

		// Sets the link in one direction only; the other item's NextItem is left as it is.
		obj.PrevItem = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperScrollView.LoopGridViewItem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NextItem(IntPtr L)
	{
		SuperScrollView.LoopGridViewItem obj = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NextItem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NextItem on a nil value");
			}
		}

		// Also one-directional: the target's PrevItem still points wherever it pointed before.
		obj.NextItem = (SuperScrollView.LoopGridViewItem)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperScrollView.LoopGridViewItem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Requires exactly two arguments, the two operands of Lua's == operator.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any operand that is not a Unity object into null instead of throwing.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal to
		// null; two operands that are not Unity objects both become null here and compare as true.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Initialized by the type initializer before any static method of this class runs, so
	/// GetClassType always sees it set.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopGridViewItem);
}

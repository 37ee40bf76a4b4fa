/*
 * Exposes SuperScrollView.LoopListViewItem2 components to Lua through LuaInterface. Register
 * builds a table of callable methods and a table of named fields, then passes both to
 * LuaScriptMgr.RegisterLib under the name LoopListViewItem2. Each field pairs a static getter with
 * a setter, or with null when Lua may only read it. When Lua calls an accessor, the item is in
 * stack slot 1, and for writes the new value is in slot 3. Each accessor first resolves slot 1 to
 * the C# item and raises a Lua error if that fails, then reads or writes exactly one member.
 */
using System;
using LuaInterface;

public class SuperScrollView_LoopListViewItem2Wrap
{
	/// <summary>
	/// Binds the type into the Lua state L. It must run before any script reads or writes these
	/// fields. Until then, Lua has no LoopListViewItem2 table to resolve them from.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Callable entries. New always raises an error, GetClassType returns the CLR type, and
		// __eq replaces Lua's default equality for two wrapped items.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSuperScrollView_LoopListViewItem2),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
			};

		// There are 21 fields. The 7 with a null setter (CachedRectTransform, TopY, BottomY,
		// LeftX, RightX, ItemSize, ItemSizeWithPadding) can only be read from Lua. The other 14
		// each have a matching set_ method below, and those setters convert the Lua value to the
		// member's C# type.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("UserObjectData", get_UserObjectData, set_UserObjectData),
			new LuaField("UserIntData1", get_UserIntData1, set_UserIntData1),
			new LuaField("UserIntData2", get_UserIntData2, set_UserIntData2),
			new LuaField("UserStringData1", get_UserStringData1, set_UserStringData1),
			new LuaField("UserStringData2", get_UserStringData2, set_UserStringData2),
			new LuaField("DistanceWithViewPortSnapCenter", get_DistanceWithViewPortSnapCenter, set_DistanceWithViewPortSnapCenter),
			new LuaField("StartPosOffset", get_StartPosOffset, set_StartPosOffset),
			new LuaField("ItemCreatedCheckFrameCount", get_ItemCreatedCheckFrameCount, set_ItemCreatedCheckFrameCount),
			new LuaField("Padding", get_Padding, set_Padding),
			new LuaField("CachedRectTransform", get_CachedRectTransform, null),
			new LuaField("ItemPrefabName", get_ItemPrefabName, set_ItemPrefabName),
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
        // MonoBehaviour is passed as the base type, so the registered table is tied to that parent
        // type and not registered as a standalone class.
        LuaScriptMgr.RegisterLib(L, "LoopListViewItem2", typeof(SuperScrollView.LoopListViewItem2), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Lua-callable entry for New. LoopListViewItem2 instances cannot be constructed from Lua, so
	/// Lua can only get them when C# pushes an existing component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperScrollView_LoopListViewItem2(IntPtr L)
	{
		// luaL_error raises a Lua error instead of returning normally, so a script calling
		// LoopListViewItem2.New() fails with this message.
		LuaDLL.luaL_error(L, "SuperScrollView.LoopListViewItem2 class does not have a constructor function");
		// C# requires a return value here. In the Lua C function convention, 0 would mean no
		// results were pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from the static classType field at the bottom of the class, not a
		// fresh typeof call. Returning 1 tells Lua there is one result on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserObjectData(IntPtr L)
	{
		// Slot 1 holds the value being indexed. GetLuaObject maps it back to the C# object, and
		// the result is null when the slot does not refer to a registered object.
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            // The two messages let a script tell a plain Lua table, whose member lookup simply
            // failed, apart from every other unusable value.
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name UserObjectData");
            }
            else
            {
                // Any non-table value that does not resolve gets this message, including numbers
                // or strings in slot 1, not only a real nil.
                LuaDLL.luaL_error(L, "attempt to index UserObjectData on a nil value");
            }
        }

		// Reaching this line relies on luaL_error not returning, so obj is non-null here.
		// PushVarObject is used because UserObjectData is typed as object, so the Lua value
		// depends on what was stored.
		LuaScriptMgr.PushVarObject(L, obj.UserObjectData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData1(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// The int is pushed as a Lua number. A value stored as 7 reads back in Lua as 7.
		LuaScriptMgr.Push(L, obj.UserIntData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserIntData2(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Same shape as UserIntData1. The two integer slots are independent, and writing one never
		// touches the other.
		LuaScriptMgr.Push(L, obj.UserIntData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData1(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Pushes the stored string as it stands. If it was set from Lua, it holds whatever
		// GetString returned in set_UserStringData1.
		LuaScriptMgr.Push(L, obj.UserStringData1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserStringData2(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Reads the second string slot. It pairs with set_UserStringData2, which writes from slot
		// 3.
		LuaScriptMgr.Push(L, obj.UserStringData2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DistanceWithViewPortSnapCenter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
            }
        }

		// Returns the float as a Lua number. Values written through the setter were narrowed to
		// float first, so a script reading this back sees the float-rounded value, not the exact
		// double it wrote.
		LuaScriptMgr.Push(L, obj.DistanceWithViewPortSnapCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartPosOffset(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name StartPosOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index StartPosOffset on a nil value");
            }
        }

		// The value was narrowed to float on write, so it reads back at float precision.
		LuaScriptMgr.Push(L, obj.StartPosOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemCreatedCheckFrameCount(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Pushes the int member. The setter truncates fractional input, so 2.9 written from Lua
		// reads back as 2.
		LuaScriptMgr.Push(L, obj.ItemCreatedCheckFrameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Padding(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Padding");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
            }
        }

		// Padding is read here as a plain float. ItemSizeWithPadding, a read-only field, is a
		// separate member on the item and is pushed by get_ItemSizeWithPadding.
		LuaScriptMgr.Push(L, obj.Padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CachedRectTransform(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// CachedRectTransform has no setter registered, so Lua can read the transform but cannot
		// replace it on the item.
		LuaScriptMgr.Push(L, obj.CachedRectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemPrefabName(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Counterpart of set_ItemPrefabName. The name is pushed back unchanged.
		LuaScriptMgr.Push(L, obj.ItemPrefabName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemIndex(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Pushes ItemIndex as a number. From Lua it is also writable, through set_ItemIndex, which
		// truncates to int.
		LuaScriptMgr.Push(L, obj.ItemIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// ItemId is handled like ItemIndex, as a separately stored int member with its own setter.
		LuaScriptMgr.Push(L, obj.ItemId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInitHandlerCalled(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Pushes a C# bool, which arrives in Lua as a boolean rather than a number.
		LuaScriptMgr.Push(L, obj.IsInitHandlerCalled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentListView(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ParentListView");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ParentListView on a nil value");
            }
        }

		// Pushes the parent list view object reference held by the item. set_ParentListView only
		// accepts a LoopListView2 here.
		LuaScriptMgr.Push(L, obj.ParentListView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopY(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TopY");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TopY on a nil value");
            }
        }

		// TopY, BottomY, LeftX and RightX are registered read-only, so Lua can query the item's
		// edges but not move them through these fields.
		LuaScriptMgr.Push(L, obj.TopY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BottomY(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BottomY");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BottomY on a nil value");
            }
        }

		LuaScriptMgr.Push(L, obj.BottomY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LeftX(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name LeftX");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index LeftX on a nil value");
            }
        }

		LuaScriptMgr.Push(L, obj.LeftX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RightX(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name RightX");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index RightX on a nil value");
            }
        }

		LuaScriptMgr.Push(L, obj.RightX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSize(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ItemSize");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ItemSize on a nil value");
            }
        }

		// ItemSize is read-only from Lua and comes straight from the item's member, so each read
		// reflects its current value.
		LuaScriptMgr.Push(L, obj.ItemSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemSizeWithPadding(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ItemSizeWithPadding");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ItemSizeWithPadding on a nil value");
            }
        }

		// ItemSizeWithPadding is also read-only. Changing it from Lua means writing Padding, not
		// this field.
		LuaScriptMgr.Push(L, obj.ItemSizeWithPadding);
		return 1;
	}

	/// <summary>
	/// The setters share the getters' lookup and error handling. They differ in reading the new
	/// value from slot 3, because slot 2 holds the member name, and in returning 0 because nothing
	/// is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserObjectData(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// GetVarObject converts whatever Lua value is in slot 3 into an object, so this field
		// accepts any Lua type. get_UserObjectData returns it through PushVarObject.
		obj.UserObjectData = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData1(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Lua numbers arrive as double, and the int cast truncates toward zero. For example, 3.9
		// becomes 3 and -2.7 becomes -2.
		obj.UserIntData1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserIntData2(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Same truncating conversion as UserIntData1. A fractional value such as 10.5 is stored as
		// 10.
		obj.UserIntData2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData1(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// The string in slot 3 is taken through GetString and stored unchanged.
		obj.UserStringData1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserStringData2(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Writes only the second string slot. UserStringData1 is left as it was.
		obj.UserStringData2 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DistanceWithViewPortSnapCenter(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DistanceWithViewPortSnapCenter");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DistanceWithViewPortSnapCenter on a nil value");
            }
        }

		// The double from Lua is narrowed to float, so precision can be lost. For example, 0.1 is
		// stored as the nearest float, not the exact double.
		obj.DistanceWithViewPortSnapCenter = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartPosOffset(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name StartPosOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index StartPosOffset on a nil value");
            }
        }

		// Same double-to-float narrowing as DistanceWithViewPortSnapCenter.
		obj.StartPosOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemCreatedCheckFrameCount(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Truncated to int like the other integer setters, so 1.99 becomes 1.
		obj.ItemCreatedCheckFrameCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Padding(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Padding");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Padding on a nil value");
            }
        }

		// Padding is narrowed to float. ItemSizeWithPadding is not written here; it stays
		// read-only from Lua.
		obj.Padding = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemPrefabName(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// Replaces the stored prefab name with the string from slot 3. No other member is changed.
		obj.ItemPrefabName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemIndex(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// ItemIndex accepts any Lua number, and a fractional index such as 4.5 is stored as 4.
		obj.ItemIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemId(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// ItemId is truncated to int in the same way as ItemIndex.
		obj.ItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsInitHandlerCalled(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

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

		// GetBoolean reads slot 3 as a bool for IsInitHandlerCalled.
		obj.IsInitHandlerCalled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParentListView(IntPtr L)
	{
		SuperScrollView.LoopListViewItem2 obj = (SuperScrollView.LoopListViewItem2)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if(LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ParentListView");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ParentListView on a nil value");
            }
        }

		// The expected type LoopListView2 is passed to GetUnityObject, so the value in slot 3 is
		// fetched as that component type before the cast.
		obj.ParentListView = (SuperScrollView.LoopListView2)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperScrollView.LoopListView2));
		return 0;
	}

	/// <summary>
	/// Installed as __eq, so Lua's == on two wrapped items calls this and gets one boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Checks the argument count against 2 before both slots are read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast gives null for any value that is not a UnityEngine.Object, instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The operands are typed UnityEngine.Object, so Unity's overloaded == is used, and a
		// destroyed object compares equal to null. Two values that both fail the as-cast are both
		// null and so compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once per type and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(SuperScrollView.LoopListViewItem2);
}

/*
 * Registers LoopScrollRect with Lua, with MonoBehaviour as its base, and offers only a type query
 * and the totalCount field. New is registered but always fails. Both the getter and the setter go
 * through Self, which raises a Lua error when slot 1 maps to no LoopScrollRect.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds UnityEngine.UI.LoopScrollRect to Lua as "LoopScrollRect", the base that LoopVerticalScrollRectWrap
/// names: its totalCount, which RefillCells fills the list up to, resolves on LoopVerticalScrollRect through it.
/// </summary>
public class UnityEngine_UI_LoopScrollRectWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUnityEngine_UI_LoopScrollRect),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("totalCount", get_totalCount, set_totalCount),
        };

        LuaScriptMgr.RegisterLib(L, "LoopScrollRect", typeof(UnityEngine.UI.LoopScrollRect), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_UI_LoopScrollRect(IntPtr L)
    {
        // Always errors, whatever the arguments: the class cannot be constructed from Lua.
        LuaDLL.luaL_error(L, "UnityEngine.UI.LoopScrollRect class does not have a constructor function");
        return 0;
    }

    static Type classType = typeof(UnityEngine.UI.LoopScrollRect);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    static UnityEngine.UI.LoopScrollRect Self(IntPtr L, string name)
    {
        UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            // A table with no bound object reports an unknown member; any other value, nil
            // included, reports an attempt to index nil.
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name " + name);
            else
                LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
        }

        return obj;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_totalCount(IntPtr L)
    {
        LuaScriptMgr.Push(L, Self(L, "totalCount").totalCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_totalCount(IntPtr L)
    {
        // The Lua number is truncated to an int, so 10.8 sets a count of 10, and a negative number
        // stays negative.
        Self(L, "totalCount").totalCount = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
}

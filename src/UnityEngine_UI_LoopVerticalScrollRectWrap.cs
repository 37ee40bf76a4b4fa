/*
 * Exposes UnityEngine.UI.LoopVerticalScrollRect to Lua. Register hands RegisterLib a table of
 * callbacks under the name "LoopVerticalScrollRect", together with the LoopScrollRect type. Each
 * callback checks the argument count on the Lua stack, reads the instance from slot 1, calls the
 * matching C# method and returns how many values it pushed. "New" always raises an error, so Lua
 * scripts cannot create instances.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LoopVerticalScrollRectWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("RestItems", RestItems),
            new LuaMethod("RefillCells", RefillCells),
            new LuaMethod("New", _CreateUnityEngine_UI_LoopVerticalScrollRect),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // An empty array rather than null, since no properties are exposed.
        LuaField[] fields = new LuaField[0];

        LuaScriptMgr.RegisterLib(L, "LoopVerticalScrollRect", typeof(UnityEngine.UI.LoopVerticalScrollRect), methods, fields, typeof(UnityEngine.UI.LoopScrollRect));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_UI_LoopVerticalScrollRect(IntPtr L)
    {
        // luaL_error raises a Lua error and does not come back here, so the return below exists
        // only to fit the C# signature.
        LuaDLL.luaL_error(L, "UnityEngine.UI.LoopVerticalScrollRect class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        // One value pushed, so Lua receives one result.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RestItems(IntPtr L)
    {
        // Exactly one argument: the instance itself, as passed by a colon call.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.UI.LoopVerticalScrollRect obj = (UnityEngine.UI.LoopVerticalScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.LoopVerticalScrollRect");
        obj.RestItems();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefillCells(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.UI.LoopVerticalScrollRect obj = (UnityEngine.UI.LoopVerticalScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.LoopVerticalScrollRect");
        // Lua numbers arrive as doubles, and the cast truncates toward zero, so 3.7 becomes 3.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.RefillCells(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // The `as` casts turn non-Unity values into null, so two such values compare equal, and
        // Unity's overloaded == also treats a destroyed object as equal to null.
        bool o = lhs == rhs;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    static Type classType = typeof(UnityEngine.UI.LoopVerticalScrollRect);
}

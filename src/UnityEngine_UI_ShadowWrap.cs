/*
 * Registers Shadow with Lua, with MonoBehaviour as its base, and exposes its two effect fields and
 * a type query but no usable constructor. Each getter or setter first resolves the component
 * through Self. The setters convert the Lua value at slot 3 into a Color or a Vector2.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds UnityEngine.UI.Shadow to Lua as "Shadow", the base that OutlineWrap names: its effect colour and
/// distance resolve on Outline through it.
/// </summary>
public class UnityEngine_UI_ShadowWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUnityEngine_UI_Shadow),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("effectColor", get_effectColor, set_effectColor),
            new LuaField("effectDistance", get_effectDistance, set_effectDistance),
        };

        LuaScriptMgr.RegisterLib(L, "Shadow", typeof(UnityEngine.UI.Shadow), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_UI_Shadow(IntPtr L)
    {
        // New always raises this error, so a Shadow cannot be made from Lua.
        LuaDLL.luaL_error(L, "UnityEngine.UI.Shadow class does not have a constructor function");
        return 0;
    }

    static Type classType = typeof(UnityEngine.UI.Shadow);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    static UnityEngine.UI.Shadow Self(IntPtr L, string name)
    {
        // Slot 1 is the value the field was looked up on; null here means it maps to no Shadow.
        UnityEngine.UI.Shadow obj = (UnityEngine.UI.Shadow)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name " + name);
            else
                LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
        }

        return obj;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_effectColor(IntPtr L)
    {
        LuaScriptMgr.Push(L, Self(L, "effectColor").effectColor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_effectDistance(IntPtr L)
    {
        LuaScriptMgr.Push(L, Self(L, "effectDistance").effectDistance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_effectColor(IntPtr L)
    {
        // GetColor converts the Lua value at slot 3 into a Color, and the whole colour is replaced
        // at once.
        Self(L, "effectColor").effectColor = LuaScriptMgr.GetColor(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_effectDistance(IntPtr L)
    {
        // In the same way, a Vector2 read from slot 3 replaces both offsets, x and y, together.
        Self(L, "effectDistance").effectDistance = LuaScriptMgr.GetVector2(L, 3);
        return 0;
    }
}

/*
 * Registers Text with Lua, with MonoBehaviour as its base, and exposes a single field, text, which
 * is read and written through Self. New is present only to fail.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds UnityEngine.UI.Text to Lua as "Text", the base that GUIEmojiTextWrap names: a GUIEmojiText's text
/// is read and set through it.
/// </summary>
public class UnityEngine_UI_TextWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUnityEngine_UI_Text),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("text", get_text, set_text),
        };

        LuaScriptMgr.RegisterLib(L, "Text", typeof(UnityEngine.UI.Text), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_UI_Text(IntPtr L)
    {
        LuaDLL.luaL_error(L, "UnityEngine.UI.Text class does not have a constructor function");
        return 0;
    }

    static Type classType = typeof(UnityEngine.UI.Text);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Unlike the other wraps here, Self takes no member name, because text is the only field, so
    /// both error messages name text directly.
    /// </summary>
    static UnityEngine.UI.Text Self(IntPtr L)
    {
        UnityEngine.UI.Text obj = (UnityEngine.UI.Text)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            // A table in slot 1 is reported as lacking text; nil or any other value is reported as
            // an attempt to index nil.
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name text");
            else
                LuaDLL.luaL_error(L, "attempt to index text on a nil value");
        }

        return obj;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_text(IntPtr L)
    {
        LuaScriptMgr.Push(L, Self(L).text);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_text(IntPtr L)
    {
        // GetString reads slot 3, the value Lua assigned, and the label takes it as its new text.
        Self(L).text = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
}

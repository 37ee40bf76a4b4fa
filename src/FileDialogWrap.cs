/*
 * Exposes FileDialog's static methods and a no-argument constructor to Lua scripts. Register binds
 * each Lua-visible name to a callback here and registers the library as "FileDialog" with
 * System.Object as its base type. Each callback reads its arguments by stack position, forwards
 * them to FileDialog and returns how many values it pushed back to Lua.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

public class FileDialogWrap
{
    private static Type classType = typeof(FileDialog);

    public static void Register(IntPtr L)
    {
        // The Lua name "New" maps to _CreateFileDialog; the other names match the callbacks they
        // call.
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("OpenDialog", OpenDialog),
            new LuaMethod("SetUIEditorImg", SetUIEditorImg),
            new LuaMethod("GetTuxture", GetTuxture),
            new LuaMethod("New", _CreateFileDialog),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]{
        };

        LuaScriptMgr.RegisterLib(L, "FileDialog", typeof(FileDialog), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFileDialog(IntPtr L)
    {
        if (LuaDLL.lua_gettop(L) == 0)
        {
            FileDialog obj = new FileDialog();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // Calling New with one or more arguments raises a Lua error instead of constructing an
            // object.
            LuaDLL.luaL_error(L, "invalid arguments to method: FileDialog.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenDialog(IntPtr L)
    {
        // Exactly two arguments are required: an Image at stack position 1 and a Lua function at
        // position 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Image));
        LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
        FileDialog.OpenDialog(arg0,arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetUIEditorImg(IntPtr L)
    {
        // Argument order is string, then Image, then Lua function.
        LuaScriptMgr.CheckArgsCount(L, 3);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        UnityEngine.UI.Image arg1 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Image));
        LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
        FileDialog.SetUIEditorImg(arg0,arg1,arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTuxture(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The cast truncates the Lua number toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        UnityEngine.UI.Image arg2 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
        LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
        System.Collections.IEnumerator o = FileDialog.GetTuxture(arg0,arg1,arg2,arg3);
        // The enumerator is pushed as the single result, which is why this returns 1.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}

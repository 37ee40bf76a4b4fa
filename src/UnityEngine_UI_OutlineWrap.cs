/*
 * Exposes UnityEngine.UI.Outline to Lua through the same callback pattern, registering ModifyMesh,
 * a type query and equality under "Outline" together with the Shadow type. Each callback checks
 * the argument count, reads its arguments from the Lua stack and returns how many values it
 * pushed. The constructor entry always raises an error.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_OutlineWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("ModifyMesh", ModifyMesh),
            new LuaMethod("New", _CreateUnityEngine_UI_Outline),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[0];

        // Passes the Shadow type alongside Outline, and the empty field array means no properties
        // are exposed.
        LuaScriptMgr.RegisterLib(L, "Outline", typeof(UnityEngine.UI.Outline), methods, fields, typeof(UnityEngine.UI.Shadow));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_UI_Outline(IntPtr L)
    {
        // Raises a Lua error, so Lua scripts can never construct an Outline directly.
        LuaDLL.luaL_error(L, "UnityEngine.UI.Outline class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ModifyMesh(IntPtr L)
    {
        // Two arguments: the Outline instance and a VertexHelper.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.UI.Outline self = (UnityEngine.UI.Outline)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Outline");
        // VertexHelper is a plain .NET object, not a Unity object, so it is fetched with
        // GetNetObject.
        UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
        self.ModifyMesh(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Non-Unity operands become null through `as`, so two of them compare equal.
        bool o = lhs == rhs;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    static Type classType = typeof(UnityEngine.UI.Outline);
}

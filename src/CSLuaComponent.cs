using LuaInterface;
using UnityEngine;

/// <summary>
/// A component whose handlers are written in Lua: the global Lua table named as its object holds
/// them (for a receiver "Slot", the function Slot.DragReveive). A missing table or handler is
/// skipped; a Lua error is thrown to the caller.
/// </summary>
public class CSLuaComponent : MonoBehaviour
{
    public void DragReveive(DragItem item)
    {
        if (LuaScriptMgr.lua == null)
        {
            return;
        }
        object[] found = LuaScriptMgr.lua.DoString("local t = _G[ [==[" + name + "]==] ] if type(t) == 'table' then return t.DragReveive end");
        LuaFunction func = found.Length > 0 ? found[0] as LuaFunction : null;
        if (func != null)
        {
            func.Call(item);
        }
    }
}

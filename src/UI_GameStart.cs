using UnityEngine;

/// <summary>
/// Component of the start view (Resources GameStart/UI_GameStart). sendEvent hands a UI event
/// (the message box's -1000/-1001) and its source object to Lua.
/// </summary>
public class UI_GameStart : MonoBehaviour
{
    public static void sendEvent(int code, GameObject src)
    {
        LuaScriptMgr.SendEventToLua(code, src);
    }
}

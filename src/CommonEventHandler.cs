/// <summary>
/// A general event callback: whatever the event carries is handed on as it is
/// (LuaHelper.CommonEventHandler makes one that calls a Lua function with the same values).
/// </summary>
public delegate void CommonEventHandler(params object[] args);

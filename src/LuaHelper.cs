/// <summary>
/// The game's helpers for Lua (LuaHelperWrap).
/// </summary>
public class LuaHelper
{
    /// <summary>
    /// This machine's IPv4 address ("" when it has none).
    /// </summary>
    public static string getIpAddress()
    {
        return IPManager.GetIP(ADDRESSFAM.IPv4);
    }
}

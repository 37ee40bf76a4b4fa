/// <summary>
/// GameMain's ray picking holder, handed to Lua by GameMain.GetRaycastMgr as a plain object.
/// </summary>
public class RaycastMgr
{
}

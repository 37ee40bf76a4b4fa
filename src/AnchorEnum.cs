/// <summary>
/// The nine anchor presets of LuaHelper.SetAchorPos, in TextAnchor's order: row by row from the top.
/// </summary>
public enum AnchorEnum
{
    TopLeft,
    TopCenter,
    TopRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    BottomLeft,
    BottomCenter,
    BottomRight,
}

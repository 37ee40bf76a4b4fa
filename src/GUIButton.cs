using UnityEngine.UI;

/// <summary>
/// The game's button component on its views (the message box's m_Cancel_Btn and m_Ensure_Btn).
/// </summary>
public class GUIButton : Button
{
}

// Stands in for Unity's immediate-mode GUI (UnityEngine.GUI, GUIContent, GUISkin, GUIStyle) as OnGUI
// code calls it. Nothing is drawn; a control answers a left mouse press of this frame inside its rect
// (GUI coordinates: origin at the top left of the screen).
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize { get; set; }
    }

    public class GUISkin
    {
        private readonly GUIStyle mLabel = new GUIStyle();

        public GUIStyle label { get { return mLabel; } }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public static class GUI
    {
        private static readonly GUISkin mSkin = new GUISkin();

        public static GUISkin skin { get { return mSkin; } }

        public static bool Toggle(Rect position, bool value, GUIContent content)
        {
            return Clicked(position) ? !value : value;
        }

        public static bool Button(Rect position, string text)
        {
            return Clicked(position);
        }

        public static void Box(Rect position, string text)
        {
        }

        public static void Label(Rect position, string text)
        {
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return value;
        }

        private static bool Clicked(Rect position)
        {
            Vector3 mouse = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }
    }
}

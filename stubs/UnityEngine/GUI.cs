// Stand-in for the Unity engine's immediate-mode GUI, GUIStyle, GUIStyleState and Rect (no drawing; values kept).
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float left, float top, float width, float height) { x = left; y = top; this.width = width; this.height = height; }
    }

    public static class GUI
    {
        // Nothing is drawn or dragged: the value comes back unchanged.
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return value; }
    }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
}

// Stand-in for the Unity engine's immediate-mode GUI: no renderer, only the list of what the last
// GUI pass drew (Engine.Drawn), and the host's click, which the first button under it uses up.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float px, float py)
        {
            return px >= x && px < x + width && py >= y && py < y + height;
        }
    }

    public class Texture : Object
    {
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle button { get; set; }

        public GUIStyle[] customStyles { get; set; }
    }

    /// <summary>
    /// One thing that a GUI pass drew: kind is "texture", "label", "button" or "layout button";
    /// text is the texture's name or the label's text; style is the style's name.
    /// </summary>
    public class Drawing
    {
        public string kind;
        public string text;
        public string style;
        public Rect rect;
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }

        static GUI()
        {
            Reset();
        }

        internal static void Reset()
        {
            skin = new GUISkin { button = new GUIStyle { name = "button" } };
        }

        /// <summary>
        /// True in the pass in which the host's click lands inside the button.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("button", text, style, position);
            return Engine.TakeClick(position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("label", text, style, position);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture", image == null ? null : image.name, null, position);
        }
    }

    public static class GUILayout
    {
        /// <summary>
        /// Drawn with the skin's button style. The stand-in does no layout, so it takes no click.
        /// </summary>
        public static bool Button(Texture image)
        {
            Engine.Draw("layout button", image == null ? null : image.name, GUI.skin.button, new Rect());
            return false;
        }
    }
}

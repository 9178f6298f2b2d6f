// A plain stand-in for the Unity engine's immediate-mode GUI, not the engine. Controls are hit-tested
// against this frame's click; the first control that takes it uses it up, for every later control in
// the frame. With Engine's show on, each control drawn prints one line.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        private static float groupX;
        private static float groupY;

        public static bool Button(Rect position, string text, GUIStyle style) => Press("Button", position, text != "" ? text : style.name);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Press("Button", position, image.name);

        /// <summary>The flipped value when clicked, else the value given.</summary>
        public static bool Toggle(Rect position, bool value, Texture image) => Press("Toggle", position, image.name) ? !value : value;

        public static void Label(Rect position, string text) => Draw("Label", position, text);

        public static void Label(Rect position, Texture image) => Draw("Label", position, image.name);

        public static void Box(Rect position, string text) => Draw("Box", position, text);

        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image.name);

        /// <summary>Rects up to EndGroup are relative to this one's corner.</summary>
        public static void BeginGroup(Rect position, Texture image)
        {
            Draw("Group", position, image.name);
            groupX = position.x;
            groupY = position.y;
        }

        public static void EndGroup()
        {
            groupX = 0f;
            groupY = 0f;
        }

        private static Rect Draw(string kind, Rect position, string content)
        {
            if (kind != "Group")
            {
                position.x += groupX;
                position.y += groupY;
            }
            if (Engine.show)
            {
                Console.WriteLine("gui " + kind + " " + position + " " + content.Replace("\n", "\\n"));
            }
            return position;
        }

        private static bool Press(string kind, Rect position, string content)
        {
            position = Draw(kind, position, content);
            if (Engine.click is (float x, float y) && position.Contains(x, y))
            {
                Console.WriteLine(FormattableString.Invariant($"click ({x}, {y}): {kind} {content}"));
                Engine.click = null;
                return true;
            }
            return false;
        }
    }
}

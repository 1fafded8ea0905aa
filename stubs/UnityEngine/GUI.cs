// Stand-in for the Unity engine: immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin, Font) that draws nothing; a host may press a button by its text and type into a field by its label.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    /// <summary>
    /// Immediate-mode GUI. Host hooks (not engine API): pressedButton — a Button whose text equals it returns true during the
    /// next Step; Type — the next TextField drawn after a Label with that text (spaces and colon trimmed) returns the typed text.
    /// </summary>
    public class GUI
    {
        public static string pressedButton;
        static GUISkin s_Skin;
        static readonly Dictionary<string, string> s_Typed = new Dictionary<string, string>();
        static string s_Label = "";

        /// <summary>Types text into the field labelled label, as a user types into it.</summary>
        public static void Type(string label, string text) { s_Typed[label] = text; }

        public static GUISkin skin { get { return s_Skin ?? (s_Skin = new GUISkin()); } set { s_Skin = value; } }
        public static Color color { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;

        internal static bool Pressed(string text) { return pressedButton != null && text == pressedButton; }

        internal static void EndFrame()
        {
            pressedButton = null;
            s_Label = "";
        }

        internal static void ResetState()
        {
            pressedButton = null;
            s_Typed.Clear();
            s_Label = "";
            s_Skin = null;
            color = Color.white;
            enabled = true;
        }

        public static void Label(Rect position, string text) { s_Label = text.Trim().TrimEnd(':').Trim(); }
        public static bool Button(Rect position, string text) { return Pressed(text); }
        public static string TextField(Rect position, string text)
        {
            if (!s_Typed.TryGetValue(s_Label, out string typed)) return text;
            s_Typed.Remove(s_Label);
            return typed;
        }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0f) { }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) { return value; }
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue, GUIStyle style) { return value; }
    }

    /// <summary>Automatic-layout GUI that draws nothing.</summary>
    public class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { }
    }

    /// <summary>A layout option (unused).</summary>
    public sealed class GUILayoutOption { }

    /// <summary>Style settings for GUI controls; stored only.</summary>
    public sealed class GUIStyle
    {
        public GUIStyle() { }
        public string name { get; set; } = "";
    }

    /// <summary>A set of GUI styles.</summary>
    public sealed class GUISkin : Object
    {
        public GUIStyle label { get; set; } = new GUIStyle { name = "label" };
        public GUIStyle button { get; set; } = new GUIStyle { name = "button" };

        public GUIStyle GetStyle(string styleName)
        {
            switch (styleName.ToLowerInvariant())
            {
                case "label": return label;
                case "button": return button;
                default: return new GUIStyle { name = styleName };
            }
        }
    }

    /// <summary>A font asset; holds its settings.</summary>
    public sealed class Font : Object
    {
        public Font() { }
        public Material material { get; set; }
        public void RequestCharactersInTexture(string characters) { }
    }
}

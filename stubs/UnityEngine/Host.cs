// A plain stand-in for the Unity engine, not the engine: time, screen, input, application and the
// immediate-mode GUI, each with the few controls that the host sets or reads.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    // The host sets width and height.
    public static class Screen
    {
        public static int width = 800, height = 480;
        public static int sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId, tapCount;
        public Vector2 position;
        public TouchPhase phase;
    }

    // The host sets this frame's touches and the tilt.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) { return touches[index]; }
    }

    // A level load is done at the end of the frame; Quit and OpenURL are recorded for the host.
    public static class Application
    {
        public static string loadedLevelName = "";
        public static bool quitCalled;
        public static string openedURL;
        public static readonly string persistentDataPath = Path.Combine(Path.GetTempPath(), "persistent");
        internal static string pendingLevel;

        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void Quit() { quitCalled = true; }
        public static void OpenURL(string url) { openedURL = url; }
    }

    public class GUISkin : Object
    {
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIContent
    {
        public string text, tooltip;

        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
    }

    // Rects have their origin top-left. The host sets this frame's click; what was drawn is kept.
    public static class GUI
    {
        public static GUISkin skin;
        public static string tooltip = "";
        public static Vector2? click;
        public static readonly List<KeyValuePair<Rect, string>> drawn = new List<KeyValuePair<Rect, string>>();

        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, new GUIContent(text, "")); }

        public static bool Button(Rect position, GUIContent content)
        {
            Label(position, content.text);
            bool hit = click.HasValue && position.Contains(click.Value);
            if (hit) tooltip = content.tooltip;
            return hit;
        }

        public static void Label(Rect position, string text) { drawn.Add(new KeyValuePair<Rect, string>(position, text)); }
    }
}

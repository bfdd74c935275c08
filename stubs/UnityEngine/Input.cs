// Stand-in for the Unity engine's input, time and screen: the host presses keys and runs frames
// through the player loop (Engine.cs).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        E,
        G,
        M,
        R,
        Z,
        Escape,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>
        /// True in the one frame in which the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>
        /// True while the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Time
    {
        /// <summary>
        /// The frame's time times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; }

        static Time()
        {
            Reset();
        }

        internal static void Reset()
        {
            deltaTime = 0;
            timeScale = 1;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; }

        public static int height { get; private set; }

        static Screen()
        {
            Reset();
        }

        internal static void Reset()
        {
            SetResolution(1280, 720, false);
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }
}

// Stand-in for the Unity engine's input, time and screen: the host presses keys and runs frames
// through the player loop (Engine.cs); a change of the time scale goes to the engine's log.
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

        static float scale;

        /// <summary>
        /// Each change is recorded in the engine's log.
        /// </summary>
        public static float timeScale
        {
            get { return scale; }
            set { scale = value; Engine.Record("Time.timeScale " + value); }
        }

        static Time()
        {
            Reset();
        }

        internal static void Reset()
        {
            deltaTime = 0;
            scale = 1;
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

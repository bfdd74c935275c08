// Stand-in for the Unity engine's application, device and log services: no scene is loaded, no app
// quits, no URL opens, no screenshot is taken and no spinner shows. Each call is recorded in the
// engine's log (Engine.Log) instead, and loading a level or quitting marks the scene as left.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor,
        Android,
    }

    public static class Application
    {
        /// <summary>
        /// The scene's build index: 0 unless the host sets it.
        /// </summary>
        public static int loadedLevel { get; set; }

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static void LoadLevel(int index)
        {
            Leave("LoadLevel " + index);
        }

        public static void LoadLevel(string name)
        {
            Leave("LoadLevel " + name);
        }

        public static void LoadLevelAsync(int index)
        {
            Leave("LoadLevelAsync " + index);
        }

        public static void Quit()
        {
            Leave("Quit");
        }

        public static void OpenURL(string url)
        {
            Engine.Record("OpenURL " + url);
        }

        public static void CaptureScreenshot(string filename, int superSize)
        {
            Engine.Record("CaptureScreenshot " + filename + " at size " + superSize);
        }

        static void Leave(string what)
        {
            Engine.Record(what);
            Engine.SceneLeft = true;
        }
    }

    public static class AudioListener
    {
        static float level = 1;

        public static float volume
        {
            get { return level; }
            set { level = value; Engine.Record("AudioListener.volume " + value); }
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large,
        Small,
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle indicatorStyle;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            indicatorStyle = style;
        }

        public static void StartActivityIndicator()
        {
            Engine.Record("activity indicator " + indicatorStyle);
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Engine.Record("warning: " + message);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// From min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}

// Stand-in for the Unity engine's player loop, which cannot run here: it keeps the scene's objects,
// runs frames as the engine does for these scripts, hands them the host's clicks, keys and
// messages, and keeps what they draw and what they ask of the engine, for the host to show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed record Invocation(MonoBehaviour script, string method, double time);

        internal static List<GameObject> objects;
        internal static List<Invocation> invokes;
        /// <summary>
        /// Seconds of scaled time since the start.
        /// </summary>
        internal static double clock;
        static (float x, float y)? click;

        /// <summary>
        /// What the scripts asked of the engine, in order: levels, quitting, URLs, ads, sign-in,
        /// achievements, screenshots, the activity indicator, the volume, the time scale, warnings
        /// and prints.
        /// </summary>
        public static List<string> Log { get; private set; }

        /// <summary>
        /// What the last GUI pass drew.
        /// </summary>
        public static List<Drawing> Drawn { get; private set; }

        /// <summary>
        /// Set once a level is asked for or the app quits.
        /// </summary>
        public static bool SceneLeft { get; internal set; }

        static Engine()
        {
            Reset(true);
        }

        /// <summary>
        /// A fresh start of the app: an empty scene, and PlayerPrefs empty and in memory only, unless
        /// keepPrefs keeps them as the next start on the same device would.
        /// </summary>
        public static void Reset(bool keepPrefs = false)
        {
            objects = new List<GameObject>();
            invokes = new List<Invocation>();
            clock = 0;
            click = null;
            Log = new List<string>();
            Drawn = new List<Drawing>();
            SceneLeft = false;
            Application.loadedLevel = 0;
            Input.held.Clear();
            Input.down.Clear();
            Time.Reset();
            Screen.Reset();
            GUI.Reset();
            Social.Reset();
            UIItemSlot.held = null;
            if (!keepPrefs) PlayerPrefs.Reset();
        }

        /// <summary>
        /// One frame of this many seconds: Awake and Start for the scripts that have not had them,
        /// Update on enabled scripts of active objects, the Invoke'd methods whose time has come, then
        /// one OnGUI pass, or with a click two: a Layout pass without it, then the pass that delivers
        /// it. The click and the keys that went down are used up.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started && s.enabled))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled))
            {
                Call(script, "Update");
            }
            // A little slack, so that a delay that frames of 1/50 s add up to comes due on time.
            double now = clock + 1e-6;
            List<Invocation> due = invokes.Where(i => i.time <= now).OrderBy(i => i.time).ToList();
            invokes = invokes.Where(i => i.time > now).ToList();
            foreach (Invocation invocation in due)
            {
                Call(invocation.script, invocation.method);
            }
            // As in Unity, an input event's OnGUI pass comes after a Layout pass, which has no click.
            (float x, float y)? pending = click;
            click = null;
            if (pending != null) GuiPass();
            click = pending;
            GuiPass();
            click = null;
            Input.down.Clear();
        }

        static void GuiPass()
        {
            Drawn = new List<Drawing>();
            foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled))
            {
                Call(script, "OnGUI");
            }
        }

        /// <summary>
        /// A click at this point of the screen, in pixels from the top left, for the next frame.
        /// </summary>
        public static void Click(float x, float y)
        {
            click = (x, y);
        }

        public static void KeyDown(KeyCode key)
        {
            Input.held.Add(key);
            Input.down.Add(key);
        }

        public static void KeyUp(KeyCode key)
        {
            Input.held.Remove(key);
        }

        /// <summary>
        /// Sends a message by name to every script on the object, as physics and UI events do:
        /// OnTriggerEnter with the collider, OnClick, or any method, with or without an argument.
        /// </summary>
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
            {
                Call(script, message, args);
            }
        }

        internal static void Record(string line)
        {
            Log.Add(line);
        }

        internal static void Draw(string kind, string text, GUIStyle style, Rect rect)
        {
            Drawn.Add(new Drawing { kind = kind, text = text, style = style == null ? null : style.name, rect = rect });
        }

        internal static bool TakeClick(Rect rect)
        {
            if (click is (float x, float y) && rect.Contains(x, y))
            {
                click = null;
                return true;
            }
            return false;
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Calls the script's method of that name and number of arguments, private or on a base
        /// class too, if the script is still there and its object active.
        /// </summary>
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            if (script.destroyed || !script.gameObject.activeSelf) return;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = script.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo found = type.GetMethods(flags).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (found != null)
                {
                    found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}

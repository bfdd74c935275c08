// Stand-in for the Unity engine, which cannot run here: the component classes that the scripts
// derive from or hold, with the members they call.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag { get { return gameObject.tag; } }

        public Collider collider { get { return GetComponent<Collider>(); } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Calls the method by name after this many seconds of scaled time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.clock + time));
        }

        public static void print(object message)
        {
            Engine.Record("print: " + message);
        }
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;

        /// <summary>
        /// Whether AudioListener.volume leaves this source's loudness alone.
        /// </summary>
        public bool ignoreListenerVolume;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

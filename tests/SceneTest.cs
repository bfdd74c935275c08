using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install of the app: an empty scene, empty PlayerPrefs and the
/// scripts' static fields as a new process has them. Scenes are built and played by the example's
/// own Build and Play, with its steps.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        ResetScriptStatics();
    }

    /// <summary>
    /// The next start of the app on the same device: PlayerPrefs stay.
    /// </summary>
    protected static void Restart()
    {
        Engine.Reset(keepPrefs: true);
        ResetScriptStatics();
    }

    protected static GameObject Run(string scripts, string steps = "")
    {
        GameObject obj = Program.Build(scripts.Split(','));
        Play(obj, steps);
        return obj;
    }

    protected static void Play(GameObject obj, string steps)
    {
        Program.Play(obj, steps.Split(' ', StringSplitOptions.RemoveEmptyEntries), TextWriter.Null);
    }

    /// <summary>
    /// Whether the last GUI pass drew this texture, label text or button style.
    /// </summary>
    protected static bool Drew(string what)
    {
        return Engine.Drawn.Any(d => d.kind == "button" ? d.style == what : d.text == what);
    }

    protected static int Logged(string line)
    {
        return Engine.Log.Count(l => l == line);
    }

    static void ResetScriptStatics()
    {
        foreach (Type type in typeof(Menucomplete).Assembly.GetTypes())
        {
            if (type.IsDefined(typeof(CompilerGeneratedAttribute)) || type.ContainsGenericParameters) continue;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
        }
    }
}

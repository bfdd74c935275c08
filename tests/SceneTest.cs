using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

    /// <summary>
    /// The scripts' static fields as a new process has them, taken before any test plays.
    /// </summary>
    static readonly (FieldInfo field, object value)[] FreshStatics = typeof(Menucomplete).Assembly.GetTypes()
        .Where(type => !type.ContainsGenericParameters)
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null)))
        .ToArray();

    static void ResetScriptStatics()
    {
        foreach ((FieldInfo field, object value) in FreshStatics) field.SetValue(null, value);
    }
}

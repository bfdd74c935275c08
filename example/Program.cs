// The start: does the engine's part for one scene. It makes one object with the named scripts on
// it, fills their unset public fields as a scene would, plays the steps through the engine
// stand-in's player loop, and after each step prints what the scripts drew, what they asked of the
// engine, and their fields.
//   dotnet run --project example -- SCRIPT[,SCRIPT...] [STEP...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Length of one frame in seconds, 0.02. The wait step turns seconds into frames with it, so
    /// "wait 0.5" runs Math.Round(0.5 / 0.02) = 25 frames.
    /// </summary>
    const float FrameTime = 1f / 50;

    /// <summary>
    /// Each step and the number of values it takes.
    /// </summary>
    static readonly Dictionary<string, int> Steps = new Dictionary<string, int>
    {
        ["wait"] = 1, ["click"] = 2, ["key"] = 1, ["set"] = 2, ["enter"] = 1, ["exit"] = 1, ["send"] = 1, ["item"] = 4,
    };

    public static int Main(string[] args)
    {
        // Exit code 2 means a usage or argument error and 0 means the run finished.
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- SCRIPT[,SCRIPT...] [STEP...]");
            return 2;
        }
        try
        {
            // The first argument names the scripts, split on commas, and every later argument is a
            // step or one of its values. Any ArgumentException from building or playing, including
            // one a script throws, ends the run with its message and code 2. Other exceptions are
            // not caught here.
            Play(Build(args[0].Split(',')), args.Skip(1).ToArray(), Console.Out);
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine(e.Message);
            return 2;
        }
        // PlayerPrefs are saved only when the run finishes without an argument error.
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>
    /// Makes the scene: the ad object that the level controllers look for, an empty item database,
    /// and one object with the scripts, whose unset public fields are filled as a scene would.
    /// </summary>
    public static GameObject Build(string[] scripts)
    {
        // The item step later reaches the database made on the next line through
        // InvDatabase.list[0].
        new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
        new GameObject("InvDatabase").AddComponent<InvDatabase>();
        // The object is named after the joined list, so scripts A and B give an object named
        // "A,B".
        GameObject obj = new GameObject(string.Join(",", scripts));
        foreach (string script in scripts)
        {
            Type type = TypeNamed(script);
            if (!typeof(MonoBehaviour).IsAssignableFrom(type)) throw new ArgumentException(script + " is no script");
            obj.AddComponent(type);
        }
        // Fields are filled only after every script is added. This lets a field typed as another
        // script on the same object get that script's instance instead of a second copy.
        foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only fields that are still null are filled, so values a script sets in its
                // declaration stay. Value-type fields are never null, and types Fill does not know
                // stay null.
                if (field.GetValue(script) == null) field.SetValue(script, Fill(obj, field));
            }
        }
        return obj;
    }

    static object Fill(GameObject obj, FieldInfo field)
    {
        Type type = field.FieldType;
        // Textures and styles take the field's name, so a printed drawing shows which field it
        // came from.
        if (type == typeof(Texture)) return new Texture { name = field.Name };
        if (type == typeof(GUIStyle)) return new GUIStyle { name = field.Name };
        if (type == typeof(GUISkin))
        {
            // A skin gets 34 custom styles named "style 0" to "style 33".
            return new GUISkin { customStyles = Enumerable.Range(0, 34).Select(i => new GUIStyle { name = "style " + i }).ToArray() };
        }
        if (type == typeof(GameObject)) return new GameObject(field.Name);
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A component field reuses the first matching component on the object, base types
            // included, and adds one only when none matches.
            return ComponentOf(obj, type) ?? obj.AddComponent(type);
        }
        return null;
    }

    /// <summary>
    /// Plays the steps one by one, printing after each, until they run out or the scene is left.
    /// </summary>
    public static void Play(GameObject obj, string[] steps, TextWriter output)
    {
        int logged = 0;
        // If the scene is left, the steps still waiting are skipped without error.
        for (int at = 0; at < steps.Length && !Engine.SceneLeft;)
        {
            // The step must have all its values. For the arguments click 0.5, at is 0 and count is
            // 2, and 0 + 2 >= 2, so the run stops with "unknown or short step: click 0.5".
            if (!Steps.TryGetValue(steps[at], out int count) || at + count >= steps.Length)
            {
                throw new ArgumentException("unknown or short step: " + string.Join(" ", steps.Skip(at)));
            }
            string[] values = steps.Skip(at + 1).Take(count).ToArray();
            // The step runs before it is echoed, so a step that throws is never printed.
            Step(obj, steps[at], values);
            output.WriteLine("> " + steps[at] + " " + string.Join(" ", values));
            // logged is the index into Engine.Log where the next print starts, so each step shows
            // only the entries it added.
            logged = Print(obj, output, logged);
            at += count + 1;
        }
        if (Engine.SceneLeft) output.WriteLine("The scene was left: the run ends.");
    }

    static void Step(GameObject obj, string step, string[] values)
    {
        switch (step)
        {
            case "wait":
                Frames((int)Math.Round(Number(values[0]) / FrameTime));
                break;
            case "click":
                // Click values are fractions of the screen, so 0.5 0.5 is its centre. The first
                // frame's GUI pass uses the click. The second frame then draws the state that
                // follows it.
                Engine.Click(Number(values[0]) * Screen.width, Number(values[1]) * Screen.height);
                Frames(2);
                break;
            case "key":
                // The key is down for one frame and held only until the next. Input.down lasts one
                // frame because Frame clears it.
                KeyCode key = (KeyCode)Value(values[0], typeof(KeyCode));
                Engine.KeyDown(key);
                Frames(1);
                Engine.KeyUp(key);
                Frames(1);
                break;
            case "set":
                // set runs no frame, so its effect shows only after a later step runs one.
                Set(obj, values[0], values[1]);
                break;
            case "enter":
                // Each enter or exit step makes a new collider on its own object, carrying the
                // given tag.
                Engine.Send(obj, "OnTriggerEnter", Collider(values[0]));
                Frames(1);
                break;
            case "exit":
                Engine.Send(obj, "OnTriggerExit", Collider(values[0]));
                Frames(1);
                break;
            case "send":
                Engine.Send(obj, values[0]);
                Frames(1);
                break;
            case "item":
                // The new item's index in the first database's list is the id that
                // InvDatabase.FindByID returns it for.
                InvDatabase.list[0].items.Add(new InvBaseItem
                {
                    name = values[0],
                    slot = (InvBaseItem.Slot)Value(values[1], typeof(InvBaseItem.Slot)),
                    minItemLevel = (int)Value(values[2], typeof(int)),
                    maxItemLevel = (int)Value(values[3], typeof(int)),
                });
                break;
        }
    }

    static void Frames(int count)
    {
        // Stops early when a frame leaves the scene, so a long wait ends at that frame.
        for (int i = 0; i < count && !Engine.SceneLeft; i++) Engine.Frame(FrameTime);
    }

    static Collider Collider(string tag)
    {
        return new GameObject("collider") { tag = tag }.AddComponent<Collider>();
    }

    /// <summary>
    /// Sets Type.field: a static field or property, or a field of that script on the object.
    /// </summary>
    static void Set(GameObject obj, string name, string value)
    {
        // The type name is everything before the last dot, so "Score.isPausee" sets isPausee on
        // Score. TypeNamed compares simple names, so a name with a namespace prefix matches no
        // type.
        int dot = name.LastIndexOf('.');
        if (dot < 0) throw new ArgumentException("set takes Type.field: " + name);
        Type type = TypeNamed(name.Substring(0, dot));
        const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        // Non-public members are found too. When both a field and a property have the name, the
        // field is used.
        FieldInfo field = type.GetField(name.Substring(dot + 1), flags);
        PropertyInfo property = type.GetProperty(name.Substring(dot + 1), flags);
        if (field == null && (property == null || !property.CanWrite)) throw new ArgumentException("no field " + name);
        bool isStatic = field != null ? field.IsStatic : property.SetMethod.IsStatic;
        // An instance member needs a component of that type on the object. A static member has no
        // target.
        object target = isStatic ? null : ComponentOf(obj, type);
        if (!isStatic && target == null) throw new ArgumentException("no " + type.Name + " on the object");
        if (field != null) field.SetValue(target, Value(value, field.FieldType));
        else property.SetValue(target, Value(value, property.PropertyType));
    }

    /// <summary>
    /// An int, float, bool, string, comma-separated int list or enum name; null unsets a reference.
    /// </summary>
    static object Value(string value, Type type)
    {
        try
        {
            // For reference types, including string, the text "null" sets null rather than the
            // word.
            if (value == "null" && !type.IsValueType) return null;
            // An int[] is read from a comma list, so "1,2,3" gives three ints.
            if (type == typeof(int[])) return value.Split(',').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            if (type.IsEnum) return Enum.Parse(type, value);
            // The invariant culture makes "0.5" parse the same whatever the machine's locale.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
        {
            // The message names the wanted type and the text, not the parser's own error.
            throw new ArgumentException("not a " + type.Name + ": " + value);
        }
    }

    static float Number(string value)
    {
        return (float)Value(value, typeof(float));
    }

    static Component ComponentOf(GameObject obj, Type type)
    {
        // Matches the type itself or any type derived from it, and returns the first one in
        // component order.
        return obj.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
    }

    static Type TypeNamed(string name)
    {
        // Script types are searched before engine types, so a script type shadows an engine type
        // with the same simple name.
        return new[] { typeof(Menucomplete).Assembly, typeof(GameObject).Assembly }
            .SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException("no type named " + name);
    }

    /// <summary>
    /// Prints what the last GUI pass drew, what the engine recorded since the step before, and the
    /// object's components with their fields; returns how much of the log is printed.
    /// </summary>
    static int Print(GameObject obj, TextWriter output, int logged)
    {
        // Drawn holds only the last GUI pass of the last frame.
        foreach (Drawing drawing in Engine.Drawn)
        {
            output.WriteLine("  drew " + Describe(drawing));
        }
        List<string> log = Engine.Log;
        for (int i = logged, run; i < log.Count; i += run)
        {
            // Equal entries in a row are folded together, so the entries a, a, a, b print as "a (3
            // times)" and then "b".
            for (run = 1; i + run < log.Count && log[i + run] == log[i]; run++) { }
            output.WriteLine("  engine: " + log[i] + (run > 1 ? " (" + run + " times)" : ""));
        }
        foreach (Component component in obj.GetComponents<Component>())
        {
            // Only the fields each class declares itself are listed, static ones included. Fields
            // that Show cannot print drop out.
            IEnumerable<string> fields = component.GetType()
                .GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Select(f => Show(f.Name, f.GetValue(f.IsStatic ? null : component)))
                .Where(shown => shown != null);
            output.WriteLine("  " + Show(component.GetType().Name, component) + ": " + string.Join(", ", fields));
        }
        InvEquipment equipment = obj.GetComponent<InvEquipment>();
        if (equipment != null)
        {
            foreach (InvBaseItem.Slot slot in Enum.GetValues<InvBaseItem.Slot>())
            {
                InvGameItem item = equipment.GetItem(slot);
                if (item != null) output.WriteLine("  equipped in " + slot + ": " + item.name + ", " + item.quality + ", level " + item.itemLevel);
            }
        }
        // The log's current length becomes the start index for the next step's print.
        return log.Count;
    }

    static string Describe(Drawing drawing)
    {
        Rect r = drawing.rect;
        switch (drawing.kind)
        {
            case "texture":
                return "texture " + drawing.text + " at " + Fraction(r.x, r.y) + ", size " + Fraction(r.width, r.height);
            case "label":
                return "label \"" + drawing.text + "\"";
            case "button":
                // A button is given by its centre as screen fractions, ready to paste into a click
                // step. With x 100 and width 200 on a screen 800 wide, the x value is (100 + 100)
                // / 800 = 0.25.
                return "button " + drawing.style + ": click " + Fraction(r.x + r.width / 2, r.y + r.height / 2);
            default:
                return drawing.kind + " " + drawing.text + " (" + drawing.style + ")";
        }
    }

    static string Fraction(float x, float y)
    {
        // The format "0.###" keeps at most three decimals and drops trailing zeros, so 0.250
        // prints as 0.25.
        return (x / Screen.width).ToString("0.###", CultureInfo.InvariantCulture) + " "
            + (y / Screen.height).ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A value or string; an object's active or a component's enabled state; null for the rest.
    /// </summary>
    static string Show(string name, object value)
    {
        // Case order matters. Behaviour comes before Component so behaviours show their enabled
        // state, and float comes before ValueType so floats get the short format. Bools and enums
        // fall to ValueType and print their ToString.
        switch (value)
        {
            case GameObject gameObject:
                return name + " " + (gameObject.activeSelf ? "active" : "inactive");
            case Behaviour behaviour:
                return name + " " + (behaviour.enabled ? "enabled" : "disabled");
            case Component:
                return name;
            case string text:
                return name + " \"" + text + "\"";
            case int[] numbers:
                return name + " " + string.Join(",", numbers);
            case float number:
                return name + " " + number.ToString("0.###", CultureInfo.InvariantCulture);
            case ValueType:
                return name + " " + value;
            default:
                return null;
        }
    }
}

// The start: does Unity's part. It loads scene 0 and plays the scenes that Scenes.cs builds from
// commands read on standard input, one frame after each, until end of input or a quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Reflection flags used by Call, Set and Split: public and private, instance and static, so a
    /// command can reach any member of a game script by name.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static void Main()
    {
        // With the invariant culture, numbers that Show prints and that Convert and float.Parse
        // read use a dot as the decimal point, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        bool quit = false;
        // The flag is checked only before the next line is read, so a command that quits still
        // gets its frame before the loop ends.
        Application.quitting += () => quit = true;
        // Subscribed before the first load so that scene 0 is built too; every later load that a
        // script requests rebuilds the objects for that build index.
        SceneManager.sceneLoaded += scene => Scenes.Build(scene.buildIndex);
        SceneManager.LoadScene(0);
        // LoadScene only records the index, and the scene is loaded at the end of a frame, so this
        // frame is what builds scene 0 before the first command is read.
        Frame();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces count as one separator, and a word written as two double quotes
            // stands for an empty string, so a string argument can be empty.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => w == "\"\"" ? "" : w).ToArray();
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            // A failing command is logged and the loop goes on, and its frame still runs. Invoke
            // wraps a script's own exception in TargetInvocationException, so the inner one is
            // logged to show the script's error. Missing words, such as "click" with no name, fail
            // here with an index error.
            try { Run(words); }
            catch (Exception e) { Engine.Log(e is TargetInvocationException ? e.InnerException : e); }
            Frame();
        }
    }

    static void Frame()
    {
        while (Engine.Step()) { }
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "click":
                var pressed = Find(w[1]);
                var button = pressed.GetComponent<Button>();
                // Only a Button whose interactable is false blocks the click; an object with no
                // Button at all can still be clicked.
                if (button && !button.interactable)
                {
                    Console.WriteLine(w[1] + " is locked");
                    return;
                }
                // Set before the call so that handlers reading currentSelectedGameObject see the
                // clicked object.
                EventSystem.current.currentSelectedGameObject = pressed;
                // Form: click OBJECT TYPE.METHOD ARGS. The method runs on the clicked object's own
                // TYPE component when it has one (see Target).
                Call(w[2], pressed, w[3..]);
                break;
            case "call":
                // Form: call TYPE.METHOD ARGS. With no object, an instance method runs on the
                // first TYPE component in the scene; a void method gives null, so nothing is
                // printed.
                var result = Call(w[1], null, w[2..]);
                if (result != null) Console.WriteLine(result);
                break;
            case "set":
                // Form: set TYPE.FIELD VALUE, or TYPE.FIELD[INDEX] VALUE for an array element.
                Set(w[1], w[2]);
                break;
            case "enter":
            case "stay":
            case "exit":
                var contact = Find(w[1]);
                // The player's collider is passed as the other collider of each trigger message,
                // so the scene needs an object tagged Player that has a Collider.
                var player = GameObject.FindWithTag("Player").GetComponent<Collider>();
                // An optional count repeats the message. "stay Door 3" sends OnTriggerStay three
                // times, with a frame between sends; the frame after the last send comes from
                // Main.
                int frames = w.Length > 2 ? int.Parse(w[2]) : 1;
                // The loop stops early once the object is destroyed, for example by its own
                // handler.
                for (int i = 0; i < frames && contact; i++)
                {
                    if (i > 0) Frame();
                    // The components are copied first so that handlers which add or remove
                    // components do not disturb the loop. The message name comes from capitalizing
                    // the command, so "exit" gives OnTriggerExit.
                    foreach (var script in contact.components.OfType<MonoBehaviour>().ToList())
                        Engine.Send(script, "OnTrigger" + char.ToUpper(w[0][0]) + w[0][1..], player);
                }
                break;
            case "wait":
                // Each frame counts as 0.02 seconds, and the result is rounded: "wait 0.5" runs 25
                // frames and "wait 1" runs 50.
                for (int i = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) / 0.02f); i > 0; i--) Frame();
                break;
            case "show":
                Show();
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.values) Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            default:
                Console.WriteLine("unknown command " + w[0]);
                break;
        }
    }

    /// <summary>An active object of the scene by name.</summary>
    static GameObject Find(string name) =>
        Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? throw new ArgumentException("no active object " + name);

    /// <summary>Calls TYPE.METHOD on the object's TYPE component, else on the first in the scene.</summary>
    static object Call(string typeAndMethod, GameObject on, string[] args)
    {
        var (type, name) = Split(typeAndMethod);
        // The first method with this name and this number of parameters wins, so overloads that
        // differ only in parameter types cannot be chosen. With no match, First throws and the
        // command fails.
        var method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length);
        var parameters = method.GetParameters();
        var values = args.Select((a, i) => Convert(a, parameters[i].ParameterType)).ToArray();
        // Static methods get no target. GameObject methods run on the clicked object itself, which
        // exists only for click. Anything else goes to the component that Target finds.
        return method.Invoke(method.IsStatic ? null : type == typeof(GameObject) ? on : Target(type, on), values);
    }

    static void Set(string typeAndField, string value)
    {
        var (type, name) = Split(typeAndField);
        // "Levels[2]" splits into "Levels", "2" and "", so index[1] is the element index; a plain
        // name gives a single part.
        var index = name.Split('[', ']');
        var field = type.GetField(index[0], All);
        // An instance field is set on the first TYPE component in the scene, never on a chosen
        // object.
        var target = field.IsStatic ? null : Target(type, null);
        if (index.Length > 1)
            ((Array)field.GetValue(target)).SetValue(Convert(value, field.FieldType.GetElementType()), int.Parse(index[1]));
        else
            field.SetValue(target, Convert(value, field.FieldType));
    }

    static (Type, string) Split(string typeAndMember)
    {
        // The last dot separates type from member, so
        // "UnityStandardAssets.Water.WaterBasic.Update" gives the full type name and "Update". A
        // name with no dot makes the slice throw, and the command fails.
        int dot = typeAndMember.LastIndexOf('.');
        var typeName = typeAndMember[..dot];
        // Searches the assembly holding the game scripts and the one holding GameObject. A simple
        // name takes the first type of that name found, while a full name must match exactly.
        var type = new[] { typeof(MainMenu).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
            .First(t => t.Name == typeName || t.FullName == typeName);
        return (type, typeAndMember[(dot + 1)..]);
    }

    /// <summary>
    /// Prefers the given object's own component of the type or a derived one. Otherwise it takes
    /// the first such component on any scene object, active or not. With none, First throws.
    /// </summary>
    static object Target(Type type, GameObject on) =>
        on?.components.FirstOrDefault(type.IsInstanceOfType) ?? Engine.objects.SelectMany(g => g.components).First(type.IsInstanceOfType);

    /// <summary>An argument as the parameter wants it; an angle in degrees stands for a rotation about z.</summary>
    static object Convert(string value, Type type)
    {
        if (type != typeof(Quaternion)) return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        // Degrees become half the angle in radians: 90 gives π/4, so z and w are both about
        // 0.7071, a quarter turn about z.
        double half = double.Parse(value, CultureInfo.InvariantCulture) * Math.PI / 360;
        return new Quaternion(0, 0, (float)Math.Sin(half), (float)Math.Cos(half));
    }

    static void Show()
    {
        Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex}, screen {Screen.width}x{Screen.height}"
            + $"{(Screen.fullScreen ? " full" : "")}, sleep {Screen.sleepTimeout}, cursor {Cursor.lockState}, time scale {Time.timeScale}");
        foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
        {
            var line = g.name;
            foreach (var c in g.components)
            {
                // Each component adds at most one note, from the first pattern it matches: an
                // enabled Text adds its text in quotes, a Scrollbar its value to two decimals, and
                // a Button a note only when it is locked. Other components add nothing.
                line += c switch
                {
                    Text t when t.enabled => " \"" + t.text + "\"",
                    Slider s => " slider " + s.value,
                    Scrollbar s => FormattableString.Invariant($" scrollbar {s.value:F2}"),
                    Button b when !b.interactable => " locked",
                    RectTransform r => " rotation " + r.rotation,
                    Renderer r => " _WaveOffset " + r.sharedMaterial.GetVector("_WaveOffset"),
                    _ => "",
                };
            }
            // The position is printed only away from the origin, as for the checkpoint Point2,
            // placed at z = 20.
            if (g.transform.position.x != 0 || g.transform.position.y != 0 || g.transform.position.z != 0)
                line += " at " + g.transform.position;
            Console.WriteLine(line);
        }
    }
}

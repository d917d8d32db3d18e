// The Unity player's part: registers the five scenes in build order, loads scene 0, and turns
// typed commands, one a line, into clicks, key presses, trigger contacts and passing time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Game
{
    /// <summary>
    /// Feeds standard input to Run a line at a time; quit is tested before each read, so no line is
    /// read after Application.Quit, and end of input also stops the loop.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>A new run of the player: the build list registered and scene 0 loaded.</summary>
    public static void Start()
    {
        // Reset comes first, so the build list holds only these five, at indices 0 to 4, the
        // numbers LoadLevel and LoadScene take.
        PlayerLoop.Reset();
        PlayerLoop.scenes.Add(("Loading", Loading));
        PlayerLoop.scenes.Add(("MainMenu", MainMenu));
        PlayerLoop.scenes.Add(("ControlSelection", ControlSelectionScene));
        PlayerLoop.scenes.Add(("LevelSelection", LevelSelectionScene));
        PlayerLoop.scenes.Add(("GamePlay", GamePlayScene));
        PlayerLoop.Load(0);
    }

    public static void Run(string line)
    {
        // Repeated spaces make no empty words, so "wait  2" equals "wait 2", and a blank line
        // returns without running a frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string what = words.Length > 1 ? words[1] : null, tag = words.Length > 2 ? words[2] : null;
        // The invariant culture parses "0.5" the same everywhere, and a number that fails to parse
        // falls through to the unknown-command message; "wait 0.55" becomes Math.Round(0.55 * 60)
        // = 33 frames.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(what, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            PlayerLoop.Run(seconds);
        else if (words[0] == "click" && words.Length == 2)
            Click(what);
        else if (words[0] == "key" && words.Length == 2)
        {
            if (!Enum.TryParse<KeyCode>(what, out var key)) Console.WriteLine("unknown key: " + what);
            else
            {
                // Frame clears Input.released at its end, so the key counts as released in exactly
                // one frame's Update.
                Input.released.Add(key);
                PlayerLoop.Frame();
            }
        }
        else if ((words[0] == "enter" || words[0] == "exit") && words.Length <= 3 && what != null)
            Touch(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", what, tag ?? "Player");
        else if (words[0] == "hit" && words.Length == 2)
            Touch("OnCollisionEnter", what, "Player");
        else if (words[0] == "show" && words.Length == 1)
            Show();
        else if (words[0] == "show" && words.Length == 2)
            Show(what);
        else
            Console.WriteLine("unknown command: " + line);
    }

    /// <summary>A button press: calls the public method of that name on the scene's behaviour that has it.</summary>
    static void Click(string method)
    {
        // Objects are searched in creation order and only the first active match runs, so a later
        // script with a method of the same name is never reached.
        foreach (var o in PlayerLoop.objects.ToArray())
            foreach (var c in o.components)
            {
                // DeclaredOnly and Type.EmptyTypes match only a public parameterless method
                // declared on the component's own class, not one it inherits.
                var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (c is MonoBehaviour && m != null && o.activeInHierarchy)
                {
                    m.Invoke(c, null);
                    PlayerLoop.Frame();
                    return;
                }
            }
        Console.WriteLine("no button: " + method);
    }

    /// <summary>The object tagged tag enters or leaves trigger target, or collides with it.</summary>
    static void Touch(string message, string target, string tag)
    {
        // The target is sought even when inactive, to tell a missing object from a hidden one; the
        // toucher is the first active object with the tag.
        var x = PlayerLoop.objects.Find(o => o.name == target);
        var other = GameObject.FindGameObjectWithTag(tag);
        if (x == null || !x.activeInHierarchy)
            Console.WriteLine((x == null ? "no object: " : "not active: ") + target);
        else if (other == null)
            Console.WriteLine("no active object tagged " + tag);
        else
        {
            // A collision goes to the toucher and names the target: "hit water" sends
            // OnCollisionEnter to the Player with gameObject water. Triggers go the other way, to
            // the target with the toucher's Collider, which is added if the toucher has none.
            if (message == "OnCollisionEnter") PlayerLoop.Send(other, message, new Collision { gameObject = x });
            else PlayerLoop.Send(x, message, other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
            PlayerLoop.Frame();
        }
    }

    static void Show()
    {
        Console.WriteLine("active: " + string.Join(" ", PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
        Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
    }

    static void Show(string name)
    {
        var x = PlayerLoop.objects.Find(o => o.name == name);
        if (x == null)
        {
            Console.WriteLine("no object: " + name);
            return;
        }
        Console.WriteLine(name + (x.activeInHierarchy ? " active" : " hidden") + (x.tag != "Untagged" ? " tag " + x.tag : "") + " layer " + x.layer);
        foreach (var c in x.components)
        {
            var type = c.GetType();
            // Properties declared on Object and Component, such as name and gameObject, are left
            // out; Behaviour's enabled stays, so each script's line shows whether it is on.
            var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => (f.Name, f.GetValue(c)))
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.DeclaringType != typeof(UnityEngine.Object) && p.DeclaringType != typeof(Component))
                    .Select(p => (p.Name, p.GetValue(c))));
            Console.WriteLine("  " + type.Name + ": " + string.Join(", ", values.Select(v => v.Item1 + "=" + Text(v.Item2))));
        }
    }

    static string Text(object value)
    {
        // A destroyed object converts to false and prints as null, like a missing reference.
        if (value is GameObject || value is Component) return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
        return value == null ? "null" : value.ToString();
    }
}

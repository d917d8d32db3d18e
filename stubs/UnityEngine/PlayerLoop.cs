// Stand-in for the Unity player: frames of 1/60 s, messages found by name, coroutines, Invoke,
// the scene build list and scene loads, and the static engine services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator routine; public float until; public int frame; }
        internal class Call { public MonoBehaviour owner; public string method; public float at; }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static int activeScene = -1, pendingScene = -1, frame;
        static bool loading;
        public static bool quit;

        /// <summary>Ends every object and timer and clears the saved keys, as a new run of the player.</summary>
        public static void Reset()
        {
            foreach (var o in objects) o.dead = true;
            objects.Clear();
            scenes.Clear();
            routines.Clear();
            invokes.Clear();
            PlayerPrefs.values.Clear();
            Input.released.Clear();
            Time.timeScale = 1;
            Time.time = 0;
            activeScene = pendingScene = -1;
            quit = false;
        }

        /// <summary>Sends a message to each component of the object that has a method of that name.</summary>
        public static void Send(GameObject go, string message, params object[] args)
        {
            foreach (var c in go.components.ToArray()) Message(c, message, args);
        }

        static void Message(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                if (method != null && method.GetParameters().Length == args.Length) method.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Wake(GameObject go)
        {
            if (loading || go.awake || !go.activeInHierarchy) return;
            go.awake = true;
            Send(go, "Awake");
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, routine = routine };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            if (!r.routine.MoveNext()) return false;
            r.until = Time.time + (r.routine.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = frame;
            return true;
        }

        /// <summary>Takes a scene load at once: the first scene of a run, and each load asked for in a frame.</summary>
        public static void Load(int index)
        {
            pendingScene = -1;
            foreach (var o in objects.ToArray())
                if (!o.kept) { o.dead = true; objects.Remove(o); }
            routines.RemoveAll(r => !r.owner);
            invokes.RemoveAll(c => !c.owner);
            activeScene = index;
            Console.WriteLine("scene " + index + " " + scenes[index].name);
            loading = true;
            scenes[index].build();
            loading = false;
            foreach (var o in objects.ToArray()) Wake(o);
            // Start runs before anything else can happen in the new scene.
            StartAll();
        }

        static void StartAll()
        {
            foreach (var b in Behaviours())
                if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; Message(b, "Start"); }
        }

        public static void Frame()
        {
            frame++;
            // Every frame lasts exactly 1/60 s scaled by timeScale, unlike Unity's measured frame
            // time, and a timeScale of 0 leaves Time.time still.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            StartAll();
            foreach (var b in Behaviours())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Message(b, "Update");
            foreach (var c in invokes.ToArray())
                if (c.at <= Time.time && invokes.Remove(c) && c.owner) Message(c.owner, c.method);
            foreach (var r in routines.ToArray())
            {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frame && r.until <= Time.time && routines.Contains(r) && !Step(r)) routines.Remove(r);
            }
            Input.released.Clear();
            if (pendingScene >= 0) Load(pendingScene);
        }

        /// <summary>Runs the game for this many seconds of frames, or until it quits.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++) Frame();
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (var c in o.components)
                        if (c is MonoBehaviour b && b.enabled) list.Add(b);
            return list;
        }

        internal static void LoadLater(int index) { pendingScene = index; }
    }

    public static class Time
    {
        // Global, so it is kept across scene loads.
        public static float timeScale = 1;
        public static float deltaTime;
        internal static float time;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static int loadedLevel => PlayerLoop.activeScene;
        public static void LoadLevel(int index) { PlayerLoop.LoadLater(index); }
        /// <summary>
        /// A name missing from the build list gives -1, so nothing loads and nothing is printed,
        /// where Unity reports an error.
        /// </summary>
        public static void LoadLevel(string name) { PlayerLoop.LoadLater(PlayerLoop.scenes.FindIndex(s => s.name == name)); }
        /// <summary>
        /// OpenURL only prints the address; nothing is opened.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("url " + url); }
        /// <summary>
        /// Quit prints and sets quit, which ends Run and Main's loop, where Unity's player closes
        /// the application.
        /// </summary>
        public static void Quit() { Console.WriteLine("quit"); PlayerLoop.quit = true; }
    }

    public static class PlayerPrefs
    {
        // Kept in memory for the run; nothing outside the game sets a key.
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
    }

    public static class AudioListener
    {
        /// <summary>
        /// A plain flag: there is no audio, so setting it pauses nothing, unlike Unity.
        /// </summary>
        public static bool pause;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { PlayerLoop.LoadLater(sceneBuildIndex); }
        public static Scene GetActiveScene() { return new Scene { buildIndex = PlayerLoop.activeScene }; }
    }
}

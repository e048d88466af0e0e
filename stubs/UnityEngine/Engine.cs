// Stand-in for the engine's (UnityEngine 4.x) runtime: the frame loop that sends the scripts their
// messages, time, level loading, the screen, PlayerPrefs and the log. The host (the player) builds
// each level through Engine.build and runs the frames with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Builds a level by its number or name; set by the host.</summary>
        public static Action<string> build;
        static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static string pendingLevel;

        /// <summary>A new run: time 0, no prefs, no input held.</summary>
        public static void Reset()
        {
            Time.time = 0;
            PlayerPrefs.DeleteAll();
            Input.Reset();
        }

        public static void LoadLevel(string level)
        {
            objects.Clear();
            coroutines.Clear();
            Physics.contacts.Clear();
            pendingLevel = null;
            int number;
            // A level loaded by name gives -1 here. Unity reports the loaded scene's build index
            // however it was loaded.
            Application.loadedLevel = int.TryParse(level, out number) ? number : -1;
            Time.levelLoadTime = Time.time;
            build(level);
        }

        /// <summary>One frame: pending Awakes and Starts, FixedUpdate, the physics step, Update,
        /// coroutines, LateUpdate, then a pending level load.</summary>
        public static void Frame()
        {
            Input.BeginFrame();
            // Awake goes only to enabled behaviours on active objects, and only at the next Frame.
            // Unity calls Awake when the object is loaded or created, even for a disabled script,
            // as long as its object is active.
            foreach (Behaviour behaviour in Behaviours()) Wake(behaviour);
            foreach (Behaviour behaviour in Behaviours()) Ready(behaviour);
            // FixedUpdate runs exactly once per frame here, and the physics step follows it. In
            // Unity it runs as many times as fixed steps fit into the frame's time, which can be
            // zero or several.
            Send("FixedUpdate");
            Physics.Step();
            Send("Update");
            foreach (IEnumerator routine in coroutines.ToArray())
            {
                var www = routine.Current as WWW;
                // Only a yielded WWW holds a coroutine back. Any other yielded value,
                // WaitForSeconds included, resumes on the next frame, whereas Unity waits out the
                // given time.
                if ((www == null || www.isDone) && !routine.MoveNext()) coroutines.Remove(routine);
            }
            Send("LateUpdate");
            Input.EndFrame();
            Time.time += Time.deltaTime;
            if (pendingLevel != null) LoadLevel(pendingLevel);
        }

        internal static void Request(string level) { pendingLevel = level; }

        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        static List<Behaviour> Behaviours()
        {
            var list = new List<Behaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components.ToArray())
                        if (c is Behaviour && ((Behaviour)c).enabled) list.Add((Behaviour)c);
            return list;
        }

        static void Wake(Behaviour behaviour)
        {
            if (!behaviour.awoken) { behaviour.awoken = true; Call(behaviour, "Awake"); }
        }

        static void Ready(Behaviour behaviour)
        {
            Wake(behaviour);
            if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
        }

        static void Send(string message)
        {
            foreach (Behaviour behaviour in Behaviours())
                if (behaviour.gameObject.activeInHierarchy && behaviour.enabled)
                {
                    Ready(behaviour);
                    Call(behaviour, message);
                }
        }

        /// <summary>Sends a message with one argument to the enabled behaviours of an active object.</summary>
        internal static void Send(GameObject target, string message, object argument)
        {
            if (!target.activeInHierarchy) return;
            foreach (Component c in target.components.ToArray())
                if (c is Behaviour && ((Behaviour)c).enabled) Call((Behaviour)c, message, argument);
        }

        static void Call(Behaviour behaviour, string message, params object[] arguments)
        {
            Dictionary<string, MethodInfo> table;
            if (!messages.TryGetValue(behaviour.GetType(), out table))
                messages[behaviour.GetType()] = table = new Dictionary<string, MethodInfo>();
            MethodInfo method;
            if (!table.TryGetValue(message, out method))
            {
                for (Type t = behaviour.GetType(); method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(message, Any | BindingFlags.DeclaredOnly);
                table[message] = method;
            }
            if (method != null)
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        internal static float levelLoadTime;
        public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
        /// <summary>
        /// Every frame lasts a fixed 0.02 s, so 50 frames make one second of Time.time. In Unity
        /// deltaTime is the measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1280 by 720. Unity reports the device's actual resolution.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// A gyroscope is always reported. Unity answers for the actual device.
        /// </summary>
        public static bool supportsGyroscope { get { return true; } }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) { Engine.Request(index.ToString()); }
        public static void LoadLevel(string name) { Engine.Request(name); }
        /// <summary>
        /// OpenURL only prints the address and opens nothing, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Kept in memory; a missing key reads 0, 0f or "". The host may load them from a
    /// file and write them back, as the engine keeps them between runs.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }

        static T Get<T>(string key, T missing)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : missing;
        }

        /// <summary>Lines of key, type (int, float or string) and value, separated by tabs.</summary>
        public static void Load(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string[] part = line.Split('\t');
                if (part.Length < 3) continue;
                if (part[1] == "int") SetInt(part[0], int.Parse(part[2], CultureInfo.InvariantCulture));
                else if (part[1] == "float") SetFloat(part[0], float.Parse(part[2], CultureInfo.InvariantCulture));
                else SetString(part[0], part[2]);
            }
        }

        public static void Save(string path)
        {
            var lines = new List<string>();
            foreach (var pair in values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(pair.Key + "\t" + type + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            lines.Sort(StringComparer.Ordinal);
            File.WriteAllLines(path, lines);
        }
    }
}

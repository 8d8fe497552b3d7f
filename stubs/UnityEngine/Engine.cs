// Stand-in for the Unity engine's player loop and services: the scenes the host registers, the frame
// loop, invokes on the game clock, touch input, the screen, PlayerPrefs and the application. A plain
// replacement so that the game's scripts run without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// What the host drives: it registers its scenes in build order and runs the frames.
    /// </summary>
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float time;
            public float period;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static string sceneName;
        internal static int frames;

        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>
        /// The loaded scene's objects go, with their invokes, and the scene's builder creates its own.
        /// </summary>
        internal static void Load(int index)
        {
            foreach (GameObject gameObject in objects)
            {
                gameObject.destroyed = true;
            }
            objects.Clear();
            invokes.Clear();
            sceneName = scenes[index].Key;
            scenes[index].Value();
        }

        static bool IsLive(GameObject gameObject)
        {
            return gameObject.active && !gameObject.destroyed;
        }

        internal static IEnumerable<GameObject> Live()
        {
            return objects.Where(IsLive);
        }

        static List<MonoBehaviour> Scripts()
        {
            return Live().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        /// <summary>
        /// One frame of 0.02 s: FixedUpdate, Update, the invokes that are due, destroyed objects go, then
        /// Start for what has not started (created this frame or by the host), so that a loaded scene
        /// has started before the host's next input, as in Unity.
        /// </summary>
        public static void RunFrame()
        {
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour script in Scripts())
                {
                    if (script.started && IsLive(script.gameObject))
                    {
                        script.Call(message);
                    }
                }
            }
            // Due within half a frame: the float clock may land a hair before the due time.
            foreach (Invocation due in invokes.Where(i => i.time <= Time.time + 0.01f).OrderBy(i => i.time).ToList())
            {
                if (invokes.Contains(due) && !due.target.gameObject.destroyed)
                {
                    if (due.period > 0)
                    {
                        due.time += due.period;
                    }
                    else
                    {
                        invokes.Remove(due);
                    }
                    due.target.Call(due.method);
                }
            }
            objects.RemoveAll(o => o.destroyed);
            invokes.RemoveAll(i => i.target.gameObject.destroyed);
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && IsLive(script.gameObject))
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            frames++;
        }

        /// <summary>
        /// The contact of two objects: each one's scripts get OnTriggerEnter2D with the other's collider.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            foreach ((GameObject self, GameObject other) in new[] { (a, b), (b, a) })
            {
                foreach (MonoBehaviour script in self.components.OfType<MonoBehaviour>().ToList())
                {
                    script.Call("OnTriggerEnter2D", other.GetComponent<Collider2D>());
                }
            }
        }
    }

    public static class Time
    {
        public static float time
        {
            get { return (float)(Engine.frames * 0.02); }
        }
    }

    public static class Input
    {
        /// <summary>
        /// Set by the host while the player holds the touch.
        /// </summary>
        public static bool held;

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Save writes the values to a file in the working directory, read back at the next start.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Both ends can come out.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(random.Next(0x1000001) / (double)0x1000000);
        }

        /// <summary>
        /// The maximum is left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}

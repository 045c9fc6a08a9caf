// Stand-in for the Unity engine (UnityEngine), which is not on this machine and is not rebuilt: a plain
// world of GameObjects and components, the player's frame loop (Host), PlayerPrefs kept in
// PlayerPrefs.txt in the working folder, and the engine types that the scripts use. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies only the component types, each added fresh with its Awake; Unity's Instantiate
        /// also copies field values and child objects.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                copy.AddComponent(component.GetType());
            }
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// The object leaves the world at once, while Unity destroys it at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            GameObject.All.Remove(obj);
            obj.transform.parent = null;
        }

        public static T FindObjectOfType<T>() where T : class => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : class =>
            GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here; in Unity, an object made with new GameObject
            // gets a plain Transform.
            transform = (Transform)AddComponent(typeof(RectTransform));
            All.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable runs, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>() where T : class =>
            GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<(MonoBehaviour target, string method, float time)> Invokes =
            new List<(MonoBehaviour target, string method, float time)>();
        internal bool started;

        public void Invoke(string methodName, float time) => Invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke() => Invokes.RemoveAll(i => i.target == this);

        public void CancelInvoke(string methodName) => Invokes.RemoveAll(i => i.target == this && i.method == methodName);

        // Nothing here starts a coroutine, so there is none to stop.
        public void StopAllCoroutines() { }

        internal void Send(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(this, null);
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Looks only at direct children by exact name; Unity's Transform.Find also takes a path
        /// such as Chest/Open.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0);
        public static Vector3 right => new Vector3(1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color gray => new Color(.5f, .5f, .5f);
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                Console.WriteLine("Sound: " + clip.name);
            }
        }
    }

    public class AudioListener : Behaviour { }

    public class Animator : Behaviour { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Any active camera counts here; Unity takes the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectOfType<Camera>();
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static KeyCode? down, next;

        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        /// <summary>
        /// Only raises quitting and returns, so the game keeps running, while Unity's player
        /// closes.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public class WWW
    {
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }

    /// <summary>
    /// Saved settings, kept in PlayerPrefs.txt in the working folder so that they last between runs, as on
    /// a phone: a line a key, with its type (int or string) and value between tabs.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs => prefs ??= Load();

        static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            foreach (var line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
            {
                string[] parts = line.Split('\t');
                loaded[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
            }
            return loaded;
        }

        static void Save() =>
            File.WriteAllLines(FileName, Prefs.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
            // Each set writes the file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            Save();
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }
    }

    /// <summary>
    /// The player's frame loop, which Unity runs and the example drives here.
    /// </summary>
    public static class Host
    {
        public const float DeltaTime = .05f;
        static readonly List<Func<bool>> steps = new List<Func<bool>>();

        /// <summary>Runs step once a frame, after the Updates and the due Invokes, until it answers true.</summary>
        public static void OnFrame(Func<bool> step) => steps.Add(step);

        /// <summary>Presses the key for the next frame.</summary>
        public static void Press(KeyCode key) => Input.next = key;

        /// <summary>Lets that much game time pass, frame by frame; one frame at least.</summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            do
            {
                Frame();
            } while (Time.time < end);
        }

        /// <summary>Clears the world, as a scene load does.</summary>
        public static void Clear()
        {
            GameObject.All.Clear();
            MonoBehaviour.Invokes.Clear();
            steps.Clear();
        }

        static void Frame()
        {
            Time.time += DeltaTime;
            Input.down = Input.next;
            Input.next = null;
            var behaviours = Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours)
            {
                behaviour.Send("Update");
            }
            foreach (var call in MonoBehaviour.Invokes.Where(i => i.time <= Time.time).ToList())
            {
                if (MonoBehaviour.Invokes.Remove(call))
                {
                    call.target.Send(call.method);
                }
            }
            var running = steps.ToList();
            steps.Clear();
            steps.AddRange(running.Where(step => !step()).ToList());
            Input.down = null;
        }
    }
}

// Stand-in for the Unity engine (UnityEngine), which can't be had here: the members the game's
// scripts call, the engine behaviour they rely on, and three members that Unity doesn't have,
// for the host alone: Application.RunFrame, Input.PressKey and Application.levelBuilder.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) => Application.doomed.Add((GameObject)obj);

        /// <summary>
        /// A component passed here throws InvalidCastException, unlike Unity, which keeps the
        /// component's whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf) component.Enable();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A message with no receiver is silently ignored here, unlike Unity, whose default options
        /// log an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList()) component.Call(methodName);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (var component in components.ToList())
            {
                if (value) component.Enable();
                else component.Call("OnDisable");
            }
        }

        /// <summary>
        /// Removal calls OnDisable but never OnDestroy, unlike Unity, which calls OnDestroy on
        /// destroyed behaviours.
        /// </summary>
        internal void Remove()
        {
            if (destroyed) return;
            if (activeSelf) SendMessage("OnDisable");
            destroyed = true;
            scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Message methods run by name, public or not.
        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, System.Type.EmptyTypes, null)?.Invoke(this, null);

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Application.timers.Add(new Application.Timer { target = this, method = methodName, due = Application.time + time, rate = repeatRate });
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material
    {
        readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        public void SetTexture(string name, Texture2D value) => textures[name] = value;

        public Texture2D GetTexture(string name) => textures.GetValueOrDefault(name);
    }

    public class Texture2D : Object
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the object's name instead of playing a clip, unlike Unity.
        /// </summary>
        public void Play() => System.Console.WriteLine("sound: " + gameObject.name);
    }

    public class SerializeField : System.Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is left out, as with Unity's integer Range.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)System.Math.Floor(f);
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        // Host only: presses the key for the next frame.
        public static void PressKey(KeyCode key) => pressed.Add(key);
    }

    public static class Application
    {
        internal class Timer
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
            public bool done;
        }

        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static double time;
        static int? levelToLoad;

        // Host only: builds the objects of the level being loaded.
        public static System.Action<int> levelBuilder;

        public static int loadedLevel { get; private set; }

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index) => levelToLoad = index;

        /// <summary>
        /// Prints the URL instead of opening it, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) => System.Console.WriteLine("open " + url);

        // Host only: runs one frame of the given length.
        public static void RunFrame(float seconds)
        {
            var behaviours = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf)) behaviour.Call("Update");

            time += seconds;
            foreach (var timer in timers.ToList())
            {
                // Half a microsecond of slack, so that adding up frames of 0.1 s doesn't put a tick a frame late.
                while (!timer.done && !timer.target.gameObject.destroyed && timer.due <= time + 5e-7)
                {
                    timer.target.Call(timer.method);
                    timer.due += timer.rate;
                    timer.done = timer.rate <= 0;
                }
            }
            timers.RemoveAll(t => t.done || t.target.gameObject.destroyed);

            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf)) behaviour.Call("OnGUI");
            Input.pressed.Clear();

            if (levelToLoad is int level)
            {
                levelToLoad = null;
                foreach (var gameObject in GameObject.scene.Where(g => !g.kept).ToList()) gameObject.Remove();
                loadedLevel = level;
                levelBuilder?.Invoke(level);
            }
            foreach (var gameObject in doomed.ToList()) gameObject.Remove();
            doomed.Clear();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}

namespace UnityEngine.UI
{
    // Placeholder: the scripts import this namespace and call nothing in it.
    public class Placeholder
    {
    }
}

// Stand-in for the Unity engine, which can't run here: only the members these scripts call, and the
// engine's loop that loads levels and plays frames. Nothing is drawn; no physics or sound runs.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Puts an active copy of a prefab, with its tag and components, into the scene.
        public static Object Instantiate(Object original)
        {
            GameObject prefab = (GameObject)original;
            // The copy keeps the prefab's name, unlike Unity, which appends "(Clone)". The
            // prefab's children aren't copied, though Unity copies them.
            GameObject copy = new GameObject(prefab.name);
            copy.tag = prefab.tag;
            foreach (Component part in prefab.components)
            {
                Component clone = (Component)part.MemberwiseClone();
                clone.gameObject = copy;
                copy.Add(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // The object leaves the scene at once, while Unity destroys it only after the current
            // Update loop.
            Engine.scene.Remove((GameObject)obj);
            Engine.kept.Remove((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add((GameObject)target);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        // A new object stands in the scene; the host takes a prefab out of it before adding parts.
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.transform = new Transform { gameObject = this };
            if (parent != null)
            {
                this.transform.parent = parent.transform;
                parent.transform.children.Add(this.transform);
            }
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy => this.activeSelf && ((this.transform.parent == null) || this.transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity would also send OnEnable or OnDisable to the object's
            // scripts.
            this.activeSelf = value;
        }

        public Component GetComponent(System.Type type)
        {
            return this.components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T { gameObject = this };
            this.Add(part);
            return part;
        }

        // A script added to an object in the scene is loaded: its Main() runs, then Awake().
        internal void Add(Component part)
        {
            this.components.Add(part);
            // Main and Awake are sent even when the object is inactive, while Unity runs Awake
            // only on active objects.
            if (Engine.scene.Contains(this))
            {
                Engine.Send(part, "Main");
                Engine.Send(part, "Awake");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => this.gameObject.transform;
    }

    public class Transform : Component, IEnumerable
    {
        public Transform parent;
        public List<Transform> children = new List<Transform>();
        public Quaternion localRotation;

        public void Rotate(float x, float y, float z)
        {
            this.localRotation = Quaternion.Euler(this.localRotation.x + x, this.localRotation.y + y, this.localRotation.z + z);
        }

        // Yields the direct children only.
        public IEnumerator GetEnumerator()
        {
            return this.children.GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public AudioSource audio => (AudioSource)this.gameObject.GetComponent(typeof(AudioSource));
    }

    public class Collider2D : Component
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Debug.Log(this.gameObject.name + " plays");
        }

        public void Stop()
        {
            Debug.Log(this.gameObject.name + " stops");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // Holds the Euler angles it was made from.
    public struct Quaternion
    {
        /// <summary>
        /// Unlike Unity's Quaternion, whose x, y and z are quaternion components, these fields are
        /// the Euler angles themselves.
        /// </summary>
        public float x, y, z;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { x = x, y = y, z = z };
        }
    }

    public static class Random
    {
        private static System.Random source = new System.Random();

        public static float Range(float min, float max)
        {
            // The result can never equal max, whereas Unity's float Range includes max.
            return min + ((float)Random.source.NextDouble() * (max - min));
        }
    }

    public enum KeyCode { None, Escape }

    // What the host gave as this frame's input; the engine clears it after the frame.
    public static class Input
    {
        public static KeyCode key;
        public static bool touch;

        public static bool GetKeyDown(KeyCode code)
        {
            return Input.key == code;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return Input.touch && (button == 0);
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static string loadedLevelName;

        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static void LoadLevel(string name)
        {
            Engine.next = name;
        }

        public static void LoadLevel(int index)
        {
            Engine.next = Engine.levels[index];
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Open " + url);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;

        public static int width => 1080;

        public static int height => 1920;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float deltaTime = 1f / 60;
    }

    // Values are kept across runs, as on a device, in PlayerPrefs.txt in the working folder, one
    // key=value a line; a key never saved reads its default, 0 unless given.
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.Exists(PlayerPrefs.file) ? File.ReadAllLines(PlayerPrefs.file) : new string[0])
            {
                string[] pair = line.Split('=', 2);
                if (pair.Length == 2)
                {
                    values[pair[0].Trim()] = pair[1].Trim();
                }
            }
            return values;
        }

        private static void Set(string key, string value)
        {
            Dictionary<string, string> values = PlayerPrefs.Read();
            values[key] = value;
            File.WriteAllLines(PlayerPrefs.file, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            string value;
            return PlayerPrefs.Read().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return (int)PlayerPrefs.GetFloat(key, defaultValue);
        }

        public static void SetFloat(string key, float value)
        {
            PlayerPrefs.Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.Set(key, value.ToString(CultureInfo.InvariantCulture));
        }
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

    public static class GUI
    {
        // Typed into the field drawn this frame, if anything was.
        public static string typed;

        public static string TextArea(Rect position, string text)
        {
            return GUI.typed ?? text;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    // The engine's loop: sends each behaviour its messages frame by frame, and loads a level at the
    // end of the frame that asked for it.
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static List<GameObject> kept = new List<GameObject>();
        public static string[] levels;
        public static string next;
        public static bool quit;
        private static System.Action<string> build;

        // Levels are named in build order; build makes a level's objects.
        public static void Start(System.Action<string> build, params string[] levels)
        {
            Engine.scene.Clear();
            Engine.kept.Clear();
            Engine.quit = false;
            Engine.build = build;
            Engine.levels = levels;
            Application.LoadLevel(0);
            Engine.Load();
        }

        public static void Frame()
        {
            List<MonoBehaviour> live = Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour part in live.Where(o => !o.started))
            {
                part.started = true;
                Engine.Send(part, "Start");
            }
            live.ForEach(part => Engine.Send(part, "Update"));
            live.ForEach(part => Engine.Send(part, "OnGUI"));
            Input.key = KeyCode.None;
            Input.touch = false;
            GUI.typed = null;
            if (Engine.next != null)
            {
                Engine.Load();
            }
        }

        private static void Load()
        {
            Engine.scene.RemoveAll(o => !Engine.kept.Contains(o));
            Application.loadedLevelName = Engine.next;
            Engine.next = null;
            Engine.build(Application.loadedLevelName);
        }

        // Messages are found by name, as the engine sends them.
        public static void Send(Component part, string message, params object[] args)
        {
            // GetMethod finds only public methods, while Unity also delivers messages to private
            // ones.
            System.Reflection.MethodInfo method = part.GetType().GetMethod(message);
            if (method != null)
            {
                method.Invoke(part, args);
            }
        }

        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (Component part in target.components.ToList())
            {
                Engine.Send(part, message, args);
            }
        }
    }
}

// Stand-in for UnityEngine, the engine the scripts run in. It is not Unity: it holds only the members
// the scripts call, each doing its plain job. Nothing renders, plays sound or solves physics; the
// host's part (making objects, calling their messages) is in Host.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityHost;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public class Object
    {
        public string name;
        /// <summary>
        /// A destroyed object still compares unequal to null in this stub, unlike Unity, whose ==
        /// reports destroyed objects as null.
        /// </summary>
        internal bool destroyed;

        /// <summary>
        /// Takes effect at once in this stub, unlike Unity, which destroys the object after the
        /// current frame's updates.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) obj.OnDestroy();
        }

        /// <summary>Marks the object's GameObject to live on across scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.persistent = true;
        }

        internal virtual void OnDestroy() { destroyed = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;

        /// <summary>
        /// The default name here is "GameObject", unlike Unity's "New Game Object".
        /// </summary>
        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool active { get { return activeSelf; } set { SetActive(value); } }

        /// <summary>
        /// Only sets the flag; unlike Unity, no OnEnable or OnDisable message is sent.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Unity calls Awake on an active object during AddComponent; this stub leaves Awake to the
        /// host's next Begin.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The first live component of the type or of a subclass of it.</summary>
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        internal override void OnDestroy()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        Vector3 pos, angles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position { get { return pos; } set { pos = value; } }
        /// <summary>
        /// There are no parents here, so local and world position are the same field; in Unity they
        /// differ under a parent.
        /// </summary>
        public Vector3 localPosition { get { return pos; } set { pos = value; } }

        /// <summary>Read back in 0..360, as a rotation stored as a quaternion reads back.</summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

        static float Wrap(float a)
        {
            a %= 360f;
            return a < 0 ? a + 360f : a;
        }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Sprite : Object
    {
        public Sprite(string name = "blank") { this.name = name; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// Once set, isPlaying stays true in this stub, unlike Unity, where it turns false when the
        /// clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public float angularVelocity;
        public bool fixedAngle;
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>Host side: the triggers set, in order.</summary>
        public readonly List<string> triggers = new List<string>();
        string state = "Base Layer.Still";
        public float speed = 1;

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetTrigger(string name) { triggers.Add(name); }
        /// <summary>With no clips there is nothing playing to stop.</summary>
        public void StopPlayback() { }

        /// <summary>Host side: with no clips, the host moves the state as a controller would.</summary>
        public void Play(string statePath) { state = statePath; }

        /// <summary>
        /// The layer argument is ignored in this stub.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo { nameHash = StringToHash(state) };
        }

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name) hash = (hash ^ c) * 16777619;
                return hash;
            }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5.4f;

        /// <summary>
        /// Where no live MainCamera exists, this stub makes one, unlike Unity, which returns null.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                    if (!go.destroyed && go.tag == "MainCamera" && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
                var cam = new GameObject("Main Camera") { tag = "MainCamera" };
                return cam.AddComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float halfWidth = orthographicSize * Screen.width / Screen.height;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * halfWidth,
                               c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1600;
        public static int height { get; internal set; } = 900;
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Input
    {
        internal static bool held, pressed;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
    }

    public enum RuntimePlatform { WindowsPlayer, OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Records the scene asked for; the host unloads the old scene when the call returns.</summary>
        public static void LoadLevel(string name)
        {
            Host.levelsLoaded.Add(name);
            Host.pendingLevel = name;
        }

        public static void OpenURL(string url) { Host.urlsOpened.Add(url); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values stay in memory only and Host.Reset clears them, unlike Unity, which writes them
        /// to disk.
        /// </summary>
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void SetString(string key, string value) { store[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return store.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 1, so every run draws the same numbers, unlike Unity, which seeds
        /// differently each launch.
        /// </summary>
        internal static System.Random rng = new System.Random(1);

        /// <summary>The integer Range excludes max.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

        /// <summary>The float Range includes both ends.</summary>
        public static float Range(float min, float max) { return min + value * (max - min); }

        public static float value { get { return (float)(rng.Next() / (double)(int.MaxValue - 1)); } }
    }
}

// Stand-in for the part of the Unity host that runs a scene; not Unity. Whoever plays the host (the
// example, a test) builds GameObjects with components, then calls frames, physics steps, clicks,
// triggers and collisions here. There is no physics solver: a Rigidbody2D moves its transform by its
// velocity each physics step, and the caller sends the trigger and collision messages.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace UnityHost
{
    public static class Host
    {
        public const float fixedDeltaTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string pendingLevel;
        /// <summary>Every scene asked for with Application.LoadLevel, in order.</summary>
        public static readonly List<string> levelsLoaded = new List<string>();
        /// <summary>Every address opened with Application.OpenURL, in order.</summary>
        public static readonly List<string> urlsOpened = new List<string>();

        /// <summary>Starts an empty scene: no objects, no saved prefs, no input, the default screen.</summary>
        public static void Reset(string scene = "Scene")
        {
            objects.Clear();
            PlayerPrefs.store.Clear();
            levelsLoaded.Clear();
            urlsOpened.Clear();
            pendingLevel = null;
            Application.loadedLevelName = scene;
            Application.platform = RuntimePlatform.WindowsPlayer;
            Screen.width = 1600;
            Screen.height = 900;
            Input.held = Input.pressed = false;
            Input.keys.Clear();
            UnityEngine.Random.rng = new System.Random(1);
        }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
        public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

        /// <summary>Presses the pointer at a screen point; it counts as pressed this frame and stays held.</summary>
        public static void Press(float x, float y)
        {
            Input.held = Input.pressed = true;
            Input.mousePosition = new Vector3(x, y, 0);
        }

        public static void Release() { Input.held = Input.pressed = false; }

        public static void HoldKeys(params KeyCode[] keys)
        {
            Input.keys.Clear();
            Input.keys.UnionWith(keys);
        }

        public static void Update(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Broadcast("Update");
                Input.pressed = false;
            }
        }

        public static void FixedUpdate(int steps = 1)
        {
            for (int i = 0; i < steps; i++)
            {
                Broadcast("FixedUpdate");
                foreach (GameObject go in Live())
                {
                    var body = go.GetComponent<Rigidbody2D>();
                    if (body == null) continue;
                    Vector3 p = go.transform.position;
                    go.transform.position = new Vector3(p.x + body.velocity.x * fixedDeltaTime, p.y + body.velocity.y * fixedDeltaTime, p.z);
                }
            }
        }

        /// <summary>Sends a message by name to every script on the object, as Unity does.</summary>
        public static void Send(GameObject target, string message, object argument = null)
        {
            Begin();
            if (Alive(target))
                foreach (MonoBehaviour mb in Scripts(target)) Call(mb, message, argument);
            FlushLoad();
        }

        public static void Click(GameObject target) { Send(target, "OnMouseDown"); }

        public static void Trigger(GameObject target, GameObject other, string message = "OnTriggerEnter2D")
        {
            Send(target, message, other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>());
        }

        public static void Collide(GameObject target, GameObject other, string message = "OnCollisionEnter2D")
        {
            Send(target, message, new Collision2D(other));
        }

        static bool Alive(GameObject go) { return !go.destroyed && go.activeSelf; }

        static List<GameObject> Live() { return objects.Where(Alive).ToList(); }

        static List<MonoBehaviour> Scripts(GameObject go) { return go.components.OfType<MonoBehaviour>().ToList(); }

        /// <summary>Awake for scripts on active objects, then Start before a script's first frame.</summary>
        static void Begin()
        {
            foreach (GameObject go in Live())
                foreach (MonoBehaviour mb in Scripts(go))
                    if (!mb.awoken && Alive(go) && !mb.destroyed) { mb.awoken = true; Call(mb, "Awake", null); }
            foreach (GameObject go in Live())
                foreach (MonoBehaviour mb in Scripts(go))
                    if (mb.awoken && !mb.started && mb.enabled && Alive(go) && !mb.destroyed) { mb.started = true; Call(mb, "Start", null); }
        }

        static void Broadcast(string message)
        {
            Begin();
            foreach (GameObject go in Live())
                foreach (MonoBehaviour mb in Scripts(go))
                    if (mb.enabled && mb.started && Alive(go) && !mb.destroyed) Call(mb, message, null);
            FlushLoad();
        }

        /// <summary>A scene load ends the old scene: every object not kept with DontDestroyOnLoad goes.</summary>
        static void FlushLoad()
        {
            if (pendingLevel == null) return;
            Application.loadedLevelName = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToList()) if (!go.persistent) Object.Destroy(go);
            objects.RemoveAll(go => go.destroyed);
        }

        static void Call(MonoBehaviour mb, string message, object argument)
        {
            for (var type = mb.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                if (method == null) continue;
                try
                {
                    method.Invoke(mb, method.GetParameters().Length == 1 ? new[] { argument } : null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }
}

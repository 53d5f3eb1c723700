// Stand-in for the Unity engine's player loop and its static services: the frame loop, messages sent by
// name, the mouse and 2D trigger contacts, scene loading from the host's scene list, Time, Input, Camera,
// Cursor, Application, Debug, PlayerPrefs (kept in a file), Resources and RemoteSettings (a local file).
// The host (example/) fills Engine.Scenes, loads the first scene and runs frames; nothing here renders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The host's scene list: each builder creates one scene's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Where log lines, scene loads, opened URLs and Quit are written.</summary>
        public static TextWriter Out = Console.Out;
        public static bool QuitRequested { get; internal set; }
        public static string ActiveScene { get; private set; } = "";
        /// <summary>Per-frame work of the tween stand-ins (DOTween, iTween).</summary>
        public static event Action TweenTick;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> building;
        static string pendingScene;
        static GameObject mouseTarget;
        internal static bool mouseHeld;
        static bool mouseWasHeld;
        internal static KeyCode? keyUp, nextKeyUp;

        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);

        public static void Log(string line) => Out.WriteLine(line);

        /// <summary>Forgets every object and the scene, as a fresh start of the game (PlayerPrefs stay on disk).</summary>
        public static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); invokes.Clear(); contacts.Clear();
            pendingScene = null; mouseTarget = null; mouseHeld = mouseWasHeld = false;
            keyUp = nextKeyUp = null; QuitRequested = false; ActiveScene = ""; Time.time = 0;
        }

        /// <summary>Loads a scene from the list now: every object but DontDestroyOnLoad ones goes.</summary>
        public static void LoadScene(string name)
        {
            foreach (var o in objects.ToList())
                if (!o.transform.root.gameObject.persistent) Kill(o);
            contacts.Clear();
            mouseTarget = null;
            ActiveScene = name;
            Log("Scene loaded: " + name);
            building = new List<MonoBehaviour>();
            Scenes[name]();
            var built = building;
            building = null;
            foreach (var mb in built) Awaken(mb);
        }

        internal static void RequestScene(string name)
        {
            if (Scenes.ContainsKey(name)) pendingScene = name;
            else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
        }

        /// <summary>Awake runs once, when the script's object is first active (deferred while a scene is being built).</summary>
        internal static void Awaken(MonoBehaviour mb)
        {
            if (building != null) { building.Add(mb); return; }
            if (mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Send(mb, "Awake");
        }

        internal static void AwakeTree(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Awaken(mb);
            foreach (var child in go.transform.children.ToList()) if (child.gameObject.activeSelf) AwakeTree(child.gameObject);
        }

        static IEnumerable<MonoBehaviour> LiveScripts() =>
            objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

        /// <summary>One frame: Start where due, Update, tweens, Invoke timers, mouse, trigger contacts, destroys, scene load.</summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            keyUp = nextKeyUp;
            nextKeyUp = null;
            foreach (var mb in LiveScripts())
                if (!mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            foreach (var mb in LiveScripts())
                if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "Update");
            TweenTick?.Invoke();
            foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (!due.target.destroyed) Send(due.target, due.method);
            }
            Mouse();
            Contacts();
            foreach (var obj in destroyQueue.ToList())
            {
                if (obj is GameObject go) Kill(go);
                else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        static void Kill(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            go.transform.SetParent(null);
            objects.Remove(go);
        }

        // ---- host input ----
        public static void MoveMouse(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);
        public static void SetMouseButton(bool held) => mouseHeld = held;
        public static void ReleaseKey(KeyCode key) => nextKeyUp = key;

        static void Mouse()
        {
            if (mouseHeld && !mouseWasHeld && Camera.main != null)
            {
                Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Unity picks the collider nearest the camera by raycast. Here the last active
                // object in creation order whose BoxCollider box holds the point in x and y is
                // taken, and z is ignored.
                mouseTarget = objects.Where(o => !o.destroyed && o.activeInHierarchy)
                    .Where(o => o.components.OfType<BoxCollider>().Any(b => !b.destroyed && b.enabled && Inside(p, o.transform.position + b.center, b.size)))
                    .LastOrDefault();
                if (mouseTarget != null) Send(mouseTarget, "OnMouseDown");
            }
            else if (mouseHeld && mouseTarget != null) Send(mouseTarget, "OnMouseDrag");
            else if (!mouseHeld && mouseTarget != null) Send(mouseTarget, "OnMouseUp");
            if (!mouseHeld) mouseTarget = null;
            mouseWasHeld = mouseHeld;
        }

        static bool Inside(Vector3 p, Vector3 center, Vector3 size) =>
            Math.Abs(p.x - center.x) <= size.x / 2 && Math.Abs(p.y - center.y) <= size.y / 2;

        /// <summary>
        /// Unlike Unity, no Rigidbody2D or isTrigger is needed. Any two enabled BoxCollider2D on
        /// different objects that overlap get OnTriggerEnter2D once, when contact starts, and no
        /// OnTriggerStay2D or OnTriggerExit2D is ever sent.
        /// </summary>
        static void Contacts()
        {
            var boxes = objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(b => !b.destroyed && b.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (ReferenceEquals(a.gameObject, b.gameObject)) continue;
                    Vector3 pa = a.transform.position + a.offset, pb = b.transform.position + b.offset;
                    if (Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y)
                        now.Add((a, b));
                }
            foreach (var (a, b) in now.Where(pair => !contacts.Contains(pair)).ToList())
            {
                Send(a.gameObject, "OnTriggerEnter2D", b);
                Send(b.gameObject, "OnTriggerEnter2D", a);
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        // ---- messages by name ----
        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls the method on every script of the object that has it (trigger and mouse messages reach disabled scripts too, as in Unity).</summary>
        internal static void Send(GameObject go, string name, object arg = null)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Send(mb, name, arg);
        }

        internal static bool Send(MonoBehaviour mb, string name, object arg = null)
        {
            var m = Method(mb.GetType(), name);
            if (m == null) return false;
            Call(mb, m, arg);
            return true;
        }

        /// <summary>Runs a script's method as the engine does: an exception is logged, and the game goes on.</summary>
        public static void Call(MonoBehaviour mb, MethodInfo m, object arg)
        {
            try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e)
            {
                var inner = e.InnerException;
                Log(inner.GetType().Name + ": " + inner.Message + " (" + mb.GetType().Name + "." + m.Name + ")");
            }
        }

        /// <summary>The first script, DontDestroyOnLoad objects included, with a method of that name that takes
        /// nothing or one int (as a button's message finds it).</summary>
        public static (MonoBehaviour, MethodInfo) FindReceiver(string name) =>
            LiveScripts().Select(mb => (mb, Method(mb.GetType(), name)))
                .FirstOrDefault(x => x.Item2 != null && x.Item2.GetParameters().All(p => p.ParameterType == typeof(int)));
    }

    public static class Time
    {
        /// <summary>
        /// The step is fixed at a sixtieth of a second, while Unity measures each frame; every
        /// tween and Invoke timer advances by this step.
        /// </summary>
        public static float deltaTime => 1f / 60f;
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyUp(KeyCode key) => Engine.keyUp == key;
        /// <summary>
        /// Only button 0 is tracked.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && Engine.mouseHeld;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    /// <summary>An orthographic camera over a 768x1024 screen.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// The screen size is fixed here; Unity uses the real display.
        /// </summary>
        const float Width = 768, Height = 1024;
        public float aspect = Width / Height;
        public float orthographicSize = 5f;

        public static Camera main =>
            Engine.Objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (screen.x / Width * 2 - 1) * orthographicSize * aspect,
                p.y + (screen.y / Height * 2 - 1) * orthographicSize, p.z + screen.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 p = transform.position;
            return new Vector3(((world.x - p.x) / (orthographicSize * aspect) + 1) / 2 * Width,
                ((world.y - p.y) / orthographicSize + 1) / 2 * Height, world.z - p.z);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        /// <summary>
        /// This only logs; no browser opens.
        /// </summary>
        public static void OpenURL(string url) => Engine.Log("OpenURL: " + url);
        /// <summary>
        /// This logs and sets QuitRequested for the host, and the process keeps running.
        /// </summary>
        public static void Quit()
        {
            Engine.Log("Quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
        /// <summary>
        /// The message goes to the same output as Log, marked only by the prefix.
        /// </summary>
        public static void LogError(object message) => Engine.Log("Error: " + message);
    }

    /// <summary>Ints and strings kept in a file (key, kind and value a line), written on every change.</summary>
    public static class PlayerPrefs
    {
        public static string FilePath = "PlayerPrefs.prefs";
        static Dictionary<string, string> values;
        static string loadedFrom;

        static Dictionary<string, string> Values()
        {
            if (values != null && loadedFrom == FilePath) return values;
            values = new Dictionary<string, string>();
            loadedFrom = FilePath;
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return values;
        }

        /// <summary>
        /// The whole file is rewritten on each change, whereas Unity's PlayerPrefs write to disk on
        /// quit or on PlayerPrefs.Save; this stub has no Save.
        /// </summary>
        static void Set(string key, string value)
        {
            Values()[key] = value;
            File.WriteAllLines(FilePath, values.Select(kv => kv.Key + "\t" + kv.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values().TryGetValue(key, out var v) && v.StartsWith("i:") && int.TryParse(v.Substring(2), out int i) ? i : defaultValue;
        public static void SetInt(string key, int value) => Set(key, "i:" + value);
        public static string GetString(string key, string defaultValue = "") =>
            Values().TryGetValue(key, out var v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
        public static void SetString(string key, string value) => Set(key, "s:" + value);
    }

    /// <summary>
    /// Load gives any type T as an empty new object named by the path and looks only for a .png
    /// file, whereas Unity loads the asset's real content.
    /// </summary>
    public static class Resources
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>A sprite named by its path when Resources/path.png exists, else null.</summary>
        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(Root, path + ".png")) ? new T { name = path } : null;
    }

    /// <summary>Remote config: key=value lines from the file that REMOTE_SETTINGS_FILE names, else the caller's default.</summary>
    public static class RemoteSettings
    {
        /// <summary>
        /// The file is read again on every call, whereas Unity's RemoteSettings fetch their values
        /// from a server.
        /// </summary>
        static string Get(string key)
        {
            string file = Environment.GetEnvironmentVariable("REMOTE_SETTINGS_FILE");
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return null;
            return File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2 && p[0].Trim() == key)
                .Select(p => p[1].Trim()).LastOrDefault();
        }

        public static int GetInt(string key, int defaultValue) => int.TryParse(Get(key), out int v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue) => Get(key) ?? defaultValue;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame; a name the host doesn't know is logged and nothing loads.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        /// <summary>
        /// Only the name is filled in.
        /// </summary>
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// This is empty, so it raises no UI events.
    /// </summary>
    public class EventSystem : MonoBehaviour { }
}

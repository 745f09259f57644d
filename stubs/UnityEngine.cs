// Stand-in for Unity's engine (UnityEngine): objects and components, the life cycle (Awake,
// OnEnable, OnDisable, Start, Update), time, Invoke and coroutines, PlayerPrefs, Resources and the
// few engine services that the scripts call. No engine runs here: Engine.Step plays one frame of
// 0.02 s for the example, and what a player would see or hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

[assembly: InternalsVisibleTo("example")]

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) { bool x = a, y = b; return x && y ? ReferenceEquals(a, b) : x == y; }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        /// <summary>
        /// Destruction happens at once here: the object turns false and a GameObject is disabled
        /// and dropped from the scene list. Unity waits until after the current frame's Update
        /// loop.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g) g.Kill();
            else if (o) o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault(c => c);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parent;
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value || destroyed) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Activate(this, value);
        }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            c.name = name;
            if (c is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) Engine.Wake(b);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() =>
            !activeInHierarchy ? default : components.OfType<T>().Concat(children.Select(c => c.GetComponentInChildren<T>())).FirstOrDefault(c => c != null);

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

        internal void SetParent(GameObject p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        internal void Kill()
        {
            if (destroyed) return;
            if (activeInHierarchy) Engine.Activate(this, false);
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            children.ToList().ForEach(c => c.Kill());
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        /// <summary>
        /// Returns nothing and runs the first step at once. Unity's StartCoroutine also runs to the
        /// first yield at once, but it returns a Coroutine that can be yielded on or stopped.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this, steps = routine };
            Engine.routines.Add(r);
            Engine.Advance(r);
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => gameObject.parent?.transform;
            set => gameObject.SetParent(value?.gameObject);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        // Bottom left, top left, top right, bottom right, around the pivot.
        public void GetLocalCorners(Vector3[] corners)
        {
            float x = -pivot.x * sizeDelta.x, y = -pivot.y * sizeDelta.y;
            corners[0] = new Vector3(x, y, 0);
            corners[1] = new Vector3(x, y + sizeDelta.y, 0);
            corners[2] = new Vector3(x + sizeDelta.x, y + sizeDelta.y, 0);
            corners[3] = new Vector3(x + sizeDelta.x, y, 0);
        }
    }

    public class ScriptableObject : Object { }

    public class Collider : Component { }
    public class CapsuleCollider : Collider { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => PlayOneShot(clip);
        /// <summary>
        /// Prints the clip's name instead of playing audio.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + name + " plays " + clip?.name);
    }

    public class Animation : Behaviour
    {
        public void Play() => Debug.Log("animation: " + name + " plays");
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    /// <summary>The frame loop that Unity would run: the example calls Step once a frame.</summary>
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float at; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int? sceneToLoad;
        internal static readonly List<Action> nextFrame = new List<Action>();
        static int frame, loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Step()
        {
            frame++;
            // Each frame lasts a fixed 0.02 s scaled by timeScale, while Unity's deltaTime is the
            // measured frame time. With timeScale 0, Time.time stays still, so Invoke and
            // WaitForSeconds never come due.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var a in nextFrame.ToList())
            {
                nextFrame.Remove(a);
                a();
            }
            foreach (var b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Running().Where(b => b.started).ToList()) Send(b, "Update");
            foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(i);
                Send(i.owner, i.method);
            }
            foreach (var r in routines.ToList())
            {
                if (!r.owner) routines.Remove(r);
                else if (r.frame < frame && r.at <= Time.time) Advance(r);
            }
            if (sceneToLoad is not int n) return false;
            sceneToLoad = null;
            Load(n);
            return true;
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled);

        static void Load(int index)
        {
            foreach (var g in objects.Where(g => !g.kept && g.parent == null).ToList()) g.Kill();
            invokes.RemoveAll(i => !i.owner);
            SceneManager.active = new Scene { buildIndex = index };
            Debug.Log("scene " + index + " loaded");
            loading++;
            try { SceneManager.Raise(); }
            finally { loading--; }
            foreach (var g in objects.ToList())
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.activeInHierarchy && !b.awoken) Wake(b);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (loading > 0 || b.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void Activate(GameObject g, bool on)
        {
            if (!on) routines.RemoveAll(r => r.owner.gameObject == g);
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (on) Wake(b);
                else if (b.awoken && b.enabled) Send(b, "OnDisable");
            }
            foreach (var c in g.children.ToList())
                if (c.activeSelf) Activate(c, on);
        }

        internal static void Advance(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext())
                {
                    routines.Remove(r);
                    return;
                }
            }
            catch (Exception e)
            {
                routines.Remove(r);
                Log(e);
                return;
            }
            r.frame = frame;
            // Only WaitForSeconds is understood here: any other yielded value, a nested
            // IEnumerator included, resumes next frame. Unity waits for nested coroutines and its
            // other yield instructions.
            r.at = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        /// <summary>Calls a script's method by name, as Unity sends its messages.</summary>
        internal static void Send(Component c, string method, params object[] args)
        {
            var key = (c.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = c.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                methods[key] = m;
            }
            if (m == null || !c) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
        }

        internal static void Log(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Writes to standard output just like Log, while Unity marks the message as an error in
        /// its console.
        /// </summary>
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        /// <summary>
        /// Unity's Repeat also clamps the result to between 0 and length; this one returns the raw
        /// remainder.
        /// </summary>
        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key) is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.GetValueOrDefault(key) as string ?? defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Resources
    {
        /// <summary>
        /// Reads Resources/PATH.asset beside the build: a ScriptableObject in Unity's YAML form,
        /// whose class m_EditorClassIdentifier names (ASSEMBLY::CLASS); fills its fields.
        /// </summary>
        public static Object Load(string path)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".asset");
            if (!File.Exists(file)) return null;
            var fields = File.ReadAllLines(file).Select(l => l.Trim().Split(':', 2)).Where(p => p.Length == 2)
                .GroupBy(p => p[0]).ToDictionary(p => p.Key, p => p.First()[1].Trim());
            var id = fields["m_EditorClassIdentifier"].Split("::");
            var type = Type.GetType(id[1] + ", " + id[0]);
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = fields["m_Name"];
            foreach (var f in type.GetFields())
                if (fields.TryGetValue(f.Name, out var v))
                    f.SetValue(asset, f.FieldType == typeof(bool) ? v == "1" : Convert.ChangeType(v, f.FieldType, CultureInfo.InvariantCulture));
            return asset;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// Always reports a local network, unlike Unity, which reports the device's real
        /// reachability.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static event Action quitting;
        public static void OpenURL(string url) => Debug.Log("open " + url);

        /// <summary>
        /// Logs and raises quitting but stops nothing itself, whereas a Unity player closes the
        /// application.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("quit");
            quitting?.Invoke();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width, height, sleepTimeout = -2;
        public static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // The new size applies at once here; Unity applies a resolution change only when the
            // current frame ends.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum CursorLockMode { None }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index) => Debug.Log("quality level " + index);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
    }

    [AttributeUsage(AttributeTargets.Class)] public class CreateAssetMenuAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}

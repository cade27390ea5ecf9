// UnityEngine stand-in: time, the frame step, Invoke timers, PlayerPrefs (in memory), Resources
// (text assets from the Resources folder, blank placeholders for art), Application and Debug.
// EngineLoop is the one addition Unity has not: the host and the tests call it to run frames.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Timer { public MonoBehaviour Target; public string Method; public double Due; public float Rate; }

        internal static List<GameObject> s_Objects = new List<GameObject>();
        internal static List<Object> s_PendingDestroy = new List<Object>();
        internal static List<Timer> s_Invokes = new List<Timer>();
        internal static List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static double s_Time;

        public const float FrameTime = 0.02f;

        internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
        {
            s_Invokes.Add(new Timer { Target = target, Method = method, Due = s_Time + delay, Rate = rate });
        }

        /// <summary>Runs one frame: Start, Update, due Invokes, LateUpdate, then pending Destroys.</summary>
        public static void Step()
        {
            s_Time += FrameTime;
            Time.time = (float)s_Time;
            Time.deltaTime = FrameTime;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.m_Components)
                        if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) live.Add((MonoBehaviour)c);
            foreach (MonoBehaviour mb in live)
                if (!mb.m_Started && Live(mb)) { mb.m_Started = true; mb.Call("Start"); }
            foreach (MonoBehaviour mb in live)
                if (Live(mb)) mb.Call("Update");
            RunTimers();
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                s_Coroutines.Remove(c);
                if (Live(c.Owner)) { if (c.Due <= s_Time + 1e-6) Advance(c); else s_Coroutines.Add(c); }
            }
            foreach (MonoBehaviour mb in live)
                if (Live(mb)) mb.Call("LateUpdate");
            foreach (Object o in s_PendingDestroy.ToArray()) Object.DestroyImmediate(o);
            s_PendingDestroy.Clear();
        }

        /// <summary>Runs a coroutine on to its next yield: a WaitForSeconds sets when it goes on, anything else waits a frame.</summary>
        internal static void Advance(Coroutine c)
        {
            if (!c.Body.MoveNext()) return;
            WaitForSeconds wait = c.Body.Current as WaitForSeconds;
            c.Due = s_Time + (wait != null ? wait.m_Seconds : FrameTime);
            s_Coroutines.Add(c);
        }

        /// <summary>Still running: not destroyed, nor hidden or disabled by what ran before it this frame.</summary>
        static bool Live(MonoBehaviour mb) { return !mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        static void RunTimers()
        {
            while (true)
            {
                Timer due = null;
                foreach (Timer t in s_Invokes)
                    if (t.Due <= s_Time + 1e-6 && (due == null || t.Due < due.Due)) due = t;
                if (due == null) return;
                if (due.Rate > 0f) due.Due += due.Rate; else s_Invokes.Remove(due);
                if (due.Target.m_Destroyed) { s_Invokes.Remove(due); continue; }
                due.Target.Call(due.Method);
            }
        }

        /// <summary>Drops every object, timer and saved preference: a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray()) go.m_Destroyed = true;
            s_Objects.Clear();
            s_PendingDestroy.Clear();
            s_Invokes.Clear();
            s_Coroutines.Clear();
            s_Time = 0;
            Time.time = 0f;
            PlayerPrefs.s_Values.Clear();
            Resources.s_Loaded.Clear();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { object v; return s_Values.TryGetValue(key, out v) ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { s_Values[key] = value; }
        public static void Save() { }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        internal static Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        /// <summary>
        /// A TextAsset reads Resources/path.txt beside the program; any other type is missing art and
        /// comes back as a blank placeholder of that type named after the path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object obj;
            if (s_Loaded.TryGetValue(key, out obj) && obj) return obj;
            if (systemTypeInstance == typeof(TextAsset))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
                if (!File.Exists(file)) return null;
                obj = new TextAsset { name = path, text = File.ReadAllText(file) };
            }
            else if (systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                GameObject asset = new GameObject(path);
                asset.m_IsAsset = true;
                obj = systemTypeInstance == typeof(GameObject) ? asset : asset.AddComponent(systemTypeInstance);
            }
            else
            {
                obj = (Object)Activator.CreateInstance(systemTypeInstance, true);
                obj.name = path;
            }
            s_Loaded[key] = obj;
            return obj;
        }

        public static void UnloadUnusedAssets() { }
    }

    public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/'); } }
        public static int targetFrameRate { get; set; } = -1;

        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null) quitting();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    /// <summary>A public field the inspector does not show.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>A private field that is saved with the object, and so copied by Instantiate.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>Missing art: a material's texture is a blank one named after the material.</summary>
    public class Material : Object
    {
        private Texture m_Texture;

        public Texture mainTexture
        {
            get { return m_Texture ?? (m_Texture = new Texture { name = name }); }
            set { m_Texture = value; }
        }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture { }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Random
    {
        static System.Random s_Random = new System.Random(0);

        public static int seed { set { s_Random = new System.Random(value); } }

        public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }

        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max) { return s_Random.Next(min, max); }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static int Abs(int value) { return Math.Abs(value); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        /// <summary>The rotation by the angles in degrees about the three axes.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
            double cx = Math.Cos(hx), sx = Math.Sin(hx), cy = Math.Cos(hy), sy = Math.Sin(hy), cz = Math.Cos(hz), sz = Math.Sin(hz);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz), (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }
    }

    /// <summary>A coroutine that yields this goes on at the next physics step, here the next frame.</summary>
    public class WaitForFixedUpdate { }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    /// <summary>A camera draws nothing here; its rect is the part of the screen it would draw into.</summary>
    public class Camera : Behaviour
    {
        public Rect rect;
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public Color startColor { get; set; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92f, 0.016f, 1f); } }

        /// <summary>The colour t of the way from a to b, t held between 0 and 1.</summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Max(0f, Math.Min(1f, t));
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    /// <summary>A box, grown to take in points.</summary>
    public struct Bounds
    {
        public Vector3 min, max;

        public Vector3 size { get { return new Vector3(max.x - min.x, max.y - min.y, max.z - min.z); } }

        public void Encapsulate(Vector3 p)
        {
            min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
            max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
    }
}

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

    /// <summary>Where the editor's component menu lists the script.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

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
        public bool enabled { get; set; } = true;
        public Material[] sharedMaterials { get; set; } = new Material[0];

        /// <summary>The first material; setting it makes it the only one.</summary>
        public Material material
        {
            get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }
    }

    /// <summary>A mesh: its points, their normals and uvs, and one list of triangles per submesh.</summary>
    public class Mesh : Object
    {
        private List<int[]> m_SubMeshes = new List<int[]> { new int[0] };

        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set { while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]); if (value < m_SubMeshes.Count) m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value); }
        }

        /// <summary>Every submesh's triangles; setting them makes one submesh.</summary>
        public int[] triangles
        {
            get { List<int> all = new List<int>(); foreach (int[] t in m_SubMeshes) all.AddRange(t); return all.ToArray(); }
            set { m_SubMeshes = new List<int[]> { value }; }
        }

        public int[] GetTriangles(int submesh) { return m_SubMeshes[submesh]; }

        public void SetTriangles(int[] triangles, int submesh) { m_SubMeshes[submesh] = triangles; }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
    }

    /// <summary>A 4x4 matrix, row by row, acting on column vectors.</summary>
    public struct Matrix4x4
    {
        private float[] m;

        public float this[int row, int column] { get { return (m ?? identity.m)[row * 4 + column]; } }

        public static Matrix4x4 identity { get { return new Matrix4x4 { m = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 } }; } }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            float[] r = new float[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++) r[i * 4 + j] += a[i, k] * b[k, j];
            return new Matrix4x4 { m = r };
        }

        public Vector3 MultiplyPoint(Vector3 p) { return Apply(p, 1f); }

        Vector3 Apply(Vector3 v, float w)
        {
            return new Vector3(this[0, 0] * v.x + this[0, 1] * v.y + this[0, 2] * v.z + this[0, 3] * w,
                this[1, 0] * v.x + this[1, 1] * v.y + this[1, 2] * v.z + this[1, 3] * w,
                this[2, 0] * v.x + this[2, 1] * v.y + this[2, 2] * v.z + this[2, 3] * w);
        }

        /// <summary>Scales, then rotates, then moves.</summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            float[] r = Rotation(q);
            return new Matrix4x4 { m = new float[] { r[0] * s.x, r[1] * s.y, r[2] * s.z, pos.x, r[3] * s.x, r[4] * s.y, r[5] * s.z, pos.y, r[6] * s.x, r[7] * s.y, r[8] * s.z, pos.z, 0, 0, 0, 1 } };
        }

        /// <summary>What undoes TRS: moves back, rotates back, then scales back.</summary>
        internal static Matrix4x4 InverseTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            float[] r = Rotation(q);
            float[] m = new float[16];
            float[] inv = { 1f / s.x, 1f / s.y, 1f / s.z };
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++) m[i * 4 + j] = r[j * 3 + i] * inv[i];
                m[i * 4 + 3] = -(m[i * 4] * pos.x + m[i * 4 + 1] * pos.y + m[i * 4 + 2] * pos.z);
            }
            m[15] = 1f;
            return new Matrix4x4 { m = m };
        }

        /// <summary>The 3x3 rotation of the quaternion, made unit length first.</summary>
        static float[] Rotation(Quaternion q)
        {
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            float x = q.x / n, y = q.y / n, z = q.z / n, w = q.w / n;
            return new float[] { 1 - 2 * (y * y + z * z), 2 * (x * y - w * z), 2 * (x * z + w * y),
                2 * (x * y + w * z), 1 - 2 * (x * x + z * z), 2 * (y * z - w * x),
                2 * (x * z - w * y), 2 * (y * z + w * x), 1 - 2 * (x * x + y * y) };
        }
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
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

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

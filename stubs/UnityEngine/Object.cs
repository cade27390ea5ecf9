// UnityEngine stand-in: the engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) doing its real work without drawing. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps Unity's object model in memory without drawing: each GameObject holds its components
    /// and its Transform parent and children, and activation changes, enabling, AddComponent and
    /// Instantiate call Awake, OnEnable and OnDisable on MonoBehaviours by name through reflection.
    /// Destroy only queues the object, and EngineLoop.Step destroys what is queued at the end of
    /// the frame.
    /// </summary>
    public class Object
    {
        internal bool m_Destroyed;
        private string m_Name;
        private static int s_LastID;
        private readonly int m_InstanceID = ++s_LastID;

        public int GetInstanceID() { return m_InstanceID; }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a)) return IsNull(b);
            return !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static void Destroy(Object obj) { EngineLoop.s_PendingDestroy.Add(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject) ((GameObject)obj).DestroyNow();
            else if (obj is Component) ((Component)obj).DestroyNow();
            else obj.m_Destroyed = true;
        }

        /// <summary>
        /// A copy of the object's whole hierarchy at the top of the scene. As in Unity, the copy gets the
        /// serialized fields (public or [SerializeField]) and references inside the copied hierarchy point
        /// at the copies; its behaviours wake once the whole copy is made.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(copies);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                // Only GameObjects and Behaviours take anything from the original here; other
                // copied components, such as a Renderer or MeshFilter, keep their blank defaults,
                // unlike Unity, which copies their materials and mesh as well.
                if (pair.Value is GameObject) ((GameObject)pair.Value).m_Active = ((GameObject)pair.Key).m_Active;
                else if (pair.Value is Behaviour) ((Behaviour)pair.Value).CopyFields((Behaviour)pair.Key, copies);
            }
            if (copy.activeInHierarchy) copy.ActivationChanged(true);
            return copies[original];
        }

        /// <summary>Every live component of the type, asset placeholders included.</summary>
        public static Object[] FindObjectsOfTypeIncludingAssets(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineLoop.s_Objects.ToArray())
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            return found.ToArray();
        }

        /// <summary>The first shown object of the type; null when there is none.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (Component c in FindObjectsOfTypeIncludingAssets(type))
                if (c.gameObject.activeInHierarchy) return c;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        internal bool m_IsAsset;
        private Transform m_Transform;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineLoop.s_Objects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get { return m_Active && !m_IsAsset && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            bool was = activeInHierarchy;
            m_Active = value;
            if (was != activeInHierarchy) ActivationChanged(!was);
        }

        internal void ActivationChanged(bool nowActive)
        {
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                if (nowActive) mb.Activate();
                else if (mb.m_Awoken && mb.enabled) mb.Call("OnDisable");
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.gameObject.m_Active) child.gameObject.ActivationChanged(nowActive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>A component by its engine class's name, e.g. "MeshRenderer".</summary>
        public Component AddComponent(string className) { return AddComponent(EngineType(className)); }

        internal static Type EngineType(string className) { return typeof(Object).Assembly.GetType("UnityEngine." + className); }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour && activeInHierarchy) ((MonoBehaviour)c).Activate();
            return c;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            return m_Components.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }

        /// <summary>Calls the named method, public or not, on every component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A name that no component answers does nothing here, where Unity, with its default
            // options, logs an error that the message has no receiver.
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour) ((MonoBehaviour)c).Call(methodName, value);
        }

        /// <summary>An active object by name, or by a path from a root such as "A/B".</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (GameObject go in EngineLoop.s_Objects)
            {
                // A plain name matches only root objects in this stub, unlike Unity, which finds
                // an active object of that name anywhere in the hierarchy.
                if (go.m_Transform.parent != null || go.name != parts[0] || !go.activeInHierarchy) continue;
                if (parts.Length == 1) return go;
                Transform t = go.m_Transform.Find(name.Substring(parts[0].Length + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        /// <summary>The hierarchy built again, inactive and with blank components, each copy recorded.</summary>
        internal GameObject Copy(Dictionary<Object, Object> copies)
        {
            GameObject go = new GameObject(name);
            go.m_Active = false;
            copies[this] = go;
            copies[m_Transform] = go.m_Transform;
            go.m_Transform.localPosition = m_Transform.localPosition;
            go.m_Transform.localScale = m_Transform.localScale;
            go.m_Transform.localRotation = m_Transform.localRotation;
            foreach (Component c in m_Components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = go;
                go.m_Components.Add(n);
                copies[c] = n;
            }
            foreach (Transform child in m_Transform.m_Children) child.gameObject.Copy(copies).m_Transform.parent = go.m_Transform;
            return go;
        }

        public T[] GetComponentsInChildren<T>() where T : class { return m_Transform.GetComponentsInChildren<T>(); }

        internal void DestroyNow()
        {
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in m_Components.ToArray()) c.DestroyNow();
            if (m_Transform.parent != null) m_Transform.parent.m_Children.Remove(m_Transform);
            EngineLoop.s_Objects.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

        public T GetComponent<T>() where T : class { return m_GameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }

        public Component GetComponent(string className) { return m_GameObject.GetComponent(GameObject.EngineType(className)); }

        public Renderer renderer { get { return m_GameObject.renderer; } }

        public Component[] GetComponentsInChildren(Type type)
        {
            return Array.FindAll(GetComponentsInChildren<Component>(), type.IsInstanceOfType);
        }

        /// <summary>The components of the type on this object and its shown descendants.</summary>
        public T[] GetComponentsInChildren<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component c in m_GameObject.GetComponents(typeof(T))) found.Add(c as T);
            foreach (Transform child in transform)
                if (child.gameObject.activeInHierarchy) found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        internal void DestroyNow()
        {
            MonoBehaviour mb = this as MonoBehaviour;
            if (mb != null && mb.m_Awoken)
            {
                if (mb.enabled && m_GameObject.activeInHierarchy) mb.Call("OnDisable");
                mb.Call("OnDestroy");
            }
            m_GameObject.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        /// <summary>Takes the serialized fields of the original, references into its hierarchy turned to the copies.</summary>
        internal void CopyFields(Behaviour original, Dictionary<Object, Object> copies)
        {
            m_Enabled = original.m_Enabled;
            for (Type t = GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    // A serialized List or serializable class field is not copied and keeps what
                    // the new component's constructor gave it, unlike Unity, which copies those
                    // too.
                    if (serialized && (ft.IsValueType || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft) || ft.IsArray))
                        f.SetValue(this, Remap(f.GetValue(original), copies));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            Object copy;
            if (value is Object && copies.TryGetValue((Object)value, out copy)) return copy;
            Array array = value as Array;
            if (array == null) return value;
            array = (Array)array.Clone();
            for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), copies), i);
            return array;
        }

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb == null || !m_GameObject.activeInHierarchy) return;
                if (value) mb.Activate();
                else if (mb.m_Awoken) mb.Call("OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;

        internal void Activate()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                Call("Awake");
            }
            if (enabled && !m_Destroyed) Call("OnEnable");
        }

        /// <summary>Runs a message by name, as the engine does, with its one argument if it takes one (further
        /// parameters with defaults get those).</summary>
        internal void Call(string methodName, object value = null)
        {
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != methodName) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    object result;
                    if (ps.Length == 0) result = m.Invoke(this, null);
                    else if (Array.TrueForAll(ps, p => p.Position == 0 || p.IsOptional))
                        result = m.Invoke(this, Array.ConvertAll(ps, p => p.Position == 0 ? Arg(value, p.ParameterType) : p.DefaultValue));
                    else continue;
                    if (result is IEnumerator) StartCoroutine((IEnumerator)result);
                    return;
                }
            }
        }

        static object Arg(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            return type.IsEnum ? Enum.Parse(type, value.ToString()) : Convert.ChangeType(value, type);
        }

        public void Invoke(string methodName, float time) { EngineLoop.Schedule(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.Schedule(this, methodName, time, repeatRate); }

        public void CancelInvoke(string methodName) { EngineLoop.s_Invokes.RemoveAll(i => i.Target == this && i.Method == methodName); }

        /// <summary>Runs the routine to its first yield now, then on from each yield as the frames come.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { Owner = this, Body = routine };
            EngineLoop.Advance(c);
            return c;
        }

        public void StopAllCoroutines() { EngineLoop.s_Coroutines.RemoveAll(c => c.Owner == this); }
    }

    public class Coroutine
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Body;
        internal double Due;
    }

    /// <summary>A coroutine that yields this goes on once the seconds have passed.</summary>
    public class WaitForSeconds
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return m_Parent != null ? m_Parent.localToWorldMatrix * local : local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.InverseTRS(localPosition, localRotation, localScale);
                return m_Parent != null ? local * m_Parent.worldToLocalMatrix : local;
            }
        }

        /// <summary>The children, as they stand when the loop starts.</summary>
        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                bool was = gameObject.activeInHierarchy;
                if (m_Parent != null) m_Parent.m_Children.Remove(this);
                // Only the parent link changes, so the local position, rotation and scale stay as
                // they were and the world placement moves with the new parent, unlike Unity's
                // parent setter, which keeps the world placement.
                m_Parent = value;
                if (value != null) value.m_Children.Add(this);
                if (was != gameObject.activeInHierarchy) gameObject.ActivationChanged(!was);
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public int GetChildCount() { return m_Children.Count; }

        public Transform GetChild(int index) { return m_Children[index]; }

        /// <summary>A child by name, or a descendant by a path such as "A/B".</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_Children)
                    if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
    }
}

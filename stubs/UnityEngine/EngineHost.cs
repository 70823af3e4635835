// Stands in for the engine's player loop: the host and tests run frames, set the platform, data path, resources and input with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames: Start (before a component's first Update), Update, coroutines, LateUpdate, then the
    /// destroys that are due. Lifecycle and message methods are found by name, private and inherited too.
    /// </summary>
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<int> mouseUps = new HashSet<int>();
        internal static readonly HashSet<int> mouseHeld = new HashSet<int>();
        static readonly List<KeyValuePair<Object, float>> pending = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> methods = new Dictionary<Tuple<Type, string>, MethodInfo[]>();
        static readonly string defaultDataPath = Path.Combine(Path.GetTempPath(), "engine-data-" + Environment.ProcessId);

        /// <summary>Application.platform; WindowsPlayer until set. IPhonePlayer and Android are mobile.</summary>
        public static RuntimePlatform Platform { get { return Application.platform; } set { Application.platform = value; } }

        /// <summary>Application.persistentDataPath; a folder under the temp folder until set.</summary>
        public static string PersistentDataPath { get; set; } = defaultDataPath;

        /// <summary>What Resources.Load returns for path. A GameObject registered here becomes a prefab: it leaves the scene (no frames, not found) and Instantiate makes live copies.</summary>
        public static void RegisterResource(string path, Object obj)
        {
            resources[path] = obj;
            var go = obj as GameObject;
            if ((object)go != null) { go.asset = true; WakeTree(go); }
        }

        /// <summary>Input.GetKeyDown(key) is true until the end of the next frame.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        /// <summary>Input.GetMouseButtonUp(button) is true until the end of the next frame; Input.GetMouseButton(button) turns false.</summary>
        public static void ReleaseMouseButton(int button) { mouseUps.Add(button); mouseHeld.Remove(button); }

        /// <summary>Input.GetMouseButton(button) is true until ReleaseMouseButton(button).</summary>
        public static void PressMouseButton(int button) { mouseHeld.Add(button); }

        /// <summary>Input.mousePosition, in screen pixels.</summary>
        public static Vector3 MousePosition { get; set; }

        /// <summary>Input.touches: the fingers on the screen now.</summary>
        public static readonly List<Touch> Touches = new List<Touch>();

        public static void RunFrames(int n, float deltaTime = 1f / 60f) { for (int i = 0; i < n; i++) RunFrame(deltaTime); }

        public static void RunFrame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            Time.frameCount++;
            var scripts = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in scripts)
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    var routine = Call(b, "Start") as IEnumerator;
                    if (routine != null) b.StartCoroutine(routine);
                }
            foreach (var b in scripts) if (b.started && b.isActiveAndEnabled) Call(b, "Update");
            foreach (var c in coroutines.ToList()) if (c.frame != Time.frameCount) c.Step();
            foreach (var b in scripts) if (b.started && b.isActiveAndEnabled) Call(b, "LateUpdate");
            for (int i = 0; i < pending.Count; i++)
                if (pending[i].Value <= Time.time) { var o = pending[i].Key; pending.RemoveAt(i--); DestroyNow(o); }
            keysDown.Clear();
            mouseUps.Clear();
        }

        /// <summary>Destroys every object at once and resets time, platform, data path, resources, input (keys, mouse, touches) and the active scene.</summary>
        public static void Reset()
        {
            foreach (var g in objects.Where(g => (object)g.transform.parent == null).ToList()) DestroyNow(g);
            objects.Clear();
            coroutines.Clear();
            pending.Clear();
            resources.Clear();
            keysDown.Clear();
            mouseUps.Clear();
            mouseHeld.Clear();
            Touches.Clear();
            MousePosition = Vector3.zero;
            Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
            Time.frameCount = 0;
            Application.platform = RuntimePlatform.WindowsPlayer;
            PersistentDataPath = defaultDataPath;
            SceneManager.active = "";
        }

        internal static Object Resource(string path) { Object o; return resources.TryGetValue(path, out o) ? o : null; }

        internal static void ScheduleDestroy(Object obj, float t) { pending.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        /// <summary>OnDisable, then OnDestroy (for awoken components); a GameObject takes its children with it.</summary>
        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            var go = obj as GameObject;
            var comp = obj as Component;
            if ((object)go != null)
            {
                var all = go.transform.Tree();
                foreach (var g in all) g.dying = true;
                foreach (var g in all) foreach (var c in g.components.ToArray()) Wake(c);
                foreach (var g in all) foreach (var c in g.components.ToArray()) Kill(c);
                foreach (var g in all) { g.destroyed = true; objects.Remove(g); }
                go.transform.Detach();
            }
            else if ((object)comp != null)
            {
                if (comp is Transform) return;
                comp.dying = true;
                Wake(comp);
                Kill(comp);
                comp.gameObject.components.Remove(comp);
            }
            else obj.destroyed = true;
        }

        static void Kill(Component c)
        {
            if (c.awoken) Call(c, "OnDestroy");
            c.destroyed = true;
        }

        internal static void WakeTree(GameObject go)
        {
            foreach (var g in go.transform.Tree()) foreach (var c in g.components.ToArray()) Wake(c);
        }

        /// <summary>Brings a component in line with its object's state: Awake once when active, OnEnable/OnDisable as it changes, coroutines stopped when inactive.</summary>
        internal static void Wake(Component c)
        {
            bool active = c.gameObject.activeInHierarchy && !c.dying;
            if (active && !c.awoken) { c.awoken = true; Call(c, "Awake"); }
            var b = c as Behaviour;
            if ((object)b != null)
            {
                bool want = b.enabledValue && b.awoken && !b.dying && b.gameObject.activeInHierarchy;
                if (want != b.live) { b.live = want; Call(b, want ? "OnEnable" : "OnDisable"); }
            }
            if (!active) foreach (var r in coroutines.Where(r => ReferenceEquals(r.owner, c)).ToList()) r.Stop();
        }

        /// <summary>Fills the serialized fields (public or [SerializeField]) the engine's serializer would: "" strings, empty arrays and lists, new objects of the project's [Serializable] classes.</summary>
        internal static void InitSerialized(object target, int depth)
        {
            for (var k = target.GetType(); k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(target) != null) continue;
                    var t = f.FieldType;
                    object value = null;
                    if (t == typeof(string)) value = "";
                    else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
                    else if (t.IsClass && !t.IsAbstract && t.Assembly != typeof(object).Assembly && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
                        && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null && depth < 7)
                    {
                        value = Activator.CreateInstance(t, true);
                        InitSerialized(value, depth + 1);
                    }
                    if (value != null) f.SetValue(target, value);
                }
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            MethodInfo[] found;
            if (!methods.TryGetValue(key, out found))
            {
                var list = new List<MethodInfo>();
                for (var k = type; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
                    list.AddRange(k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && !m.IsAbstract && !m.ContainsGenericParameters && m.GetParameters().Length <= 1));
                methods[key] = found = list.ToArray();
            }
            return found;
        }

        /// <summary>Calls the parameterless method of that name, if any; an exception is logged.</summary>
        internal static object Call(Component c, string name)
        {
            var m = Methods(c.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
            return m == null ? null : Invoke(m, c, null);
        }

        /// <summary>SendMessage to one component: the method with a parameter when a value is given, else without one.</summary>
        internal static bool Send(Component c, string name, object value)
        {
            var ms = Methods(c.GetType(), name);
            if (ms.Length == 0) return false;
            var m = ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? ms[0];
            Invoke(m, c, m.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }

        static object Invoke(MethodInfo m, Component c, object[] args)
        {
            try { return m.Invoke(c, args); }
            catch (Exception e) { Debug.LogException(e is TargetInvocationException ? e.InnerException : e); return null; }
        }
    }
}

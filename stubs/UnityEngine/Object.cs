// Stands in for the engine's UnityEngine.Object: names, fake-null after Destroy, Instantiate and the scene look-ups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed, dying;

        public string name
        {
            get { var c = this as Component; return c != null && (object)c.gameObject != null ? c.gameObject.name : objName; }
            set { var c = this as Component; if (c != null && (object)c.gameObject != null) c.gameObject.name = value; else objName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        /// <summary>Destroys at the end of the frame, or t seconds later.</summary>
        public static void Destroy(Object obj, float t = 0f) { if (obj != null) EngineHost.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { EngineHost.DestroyNow(obj); }
        /// <summary>
        /// The body is empty here, unlike Unity, which keeps the target alive through later scene
        /// loads. LoadScene in this stub only renames the active scene, so nothing is unloaded
        /// either way.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>()
        {
            foreach (var g in EngineHost.objects.ToArray())
                if (g.activeInHierarchy) foreach (var c in g.components) if (c is T) return (T)(object)c;
            return default(T);
        }

        public static T[] FindObjectsOfType<T>()
        {
            var found = new List<T>();
            foreach (var g in EngineHost.objects.ToArray())
                if (g.activeInHierarchy) foreach (var c in g.components) if (c is T) found.Add((T)(object)c);
            return found.ToArray();
        }

        public static Object Instantiate(Object original) { return Clone(original, null, false, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, null); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false, null); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Clone(original, parent, instantiateInWorldSpace, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, null, false, t => { t.position = position; t.rotation = rotation; });
        }

        /// <summary>
        /// Copies a GameObject hierarchy: every component's fields are copied shallowly (lists and arrays
        /// get a new container), references into the copied hierarchy point at the copies, delegates are
        /// left as the constructor made them, and so are objects of classes the engine cannot serialize.
        /// Awake/OnEnable then run for the active copies.
        /// </summary>
        static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> pose)
        {
            var comp = original as Component;
            var src = comp != null ? comp.gameObject : original as GameObject;
            if ((object)src == null) { var copy = (Object)original.MemberwiseClone(); copy.name = original.name + "(Clone)"; return copy; }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var go = CloneTree(src, map);
            foreach (var kv in map)
                if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
            go.name = src.name + "(Clone)";
            if ((object)parent != null) go.transform.SetParent(parent, worldStays);
            if (pose != null) pose(go.transform);
            EngineHost.WakeTree(go);
            return comp != null ? map[comp] : go;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.layer = src.layer;
            go.active = src.active;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform) CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var k = src.GetType(); k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && !Unserialized(f.GetValue(src))) f.SetValue(dst, CopyValue(f.GetValue(src), map));
            if (src is Behaviour) ((Behaviour)dst).enabledValue = ((Behaviour)src).enabledValue;
        }

        /// <summary>An object of a class the engine cannot serialize: the copy keeps the one its own constructor made.</summary>
        static bool Unserialized(object v)
        {
            return v != null && v.GetType().IsClass && !(v is Object) && !(v is Array) && !v.GetType().IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            Object mapped;
            if (v is Object && map.TryGetValue((Object)v, out mapped)) return mapped;
            var objects = v as Object[];
            if (objects != null)
            {
                objects = (Object[])objects.Clone();
                for (int i = 0; i < objects.Length; i++) objects[i] = (Object)CopyValue(objects[i], map);
                return objects;
            }
            if (v is Array) return ((Array)v).Clone();
            if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in (IList)v) list.Add(CopyValue(e, map));
                return list;
            }
            return v;
        }
    }
}

// Stand-in of the Unity engine: Object, the base of everything the engine holds. Unity's
// "destroyed compares equal to null" holds here too.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_nextId = 1;
        internal static readonly List<Object> s_live = new List<Object>();

        int m_id;
        internal bool m_destroyed;
        internal bool m_keepOnLoad;

        public string name { get; set; }
        public HideFlags hideFlags { get; set; }

        public Object()
        {
            m_id = s_nextId++;
            name = string.Empty;
            s_live.Add(this);
        }

        public int GetInstanceID() { return m_id; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && m_destroyed; }
        public override string ToString() { return (this is Component c ? c.name : name) + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>Marks the object gone; the engine's own subclasses release what they hold.</summary>
        internal virtual void DestroyNow()
        {
            m_destroyed = true;
            s_live.Remove(this);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.s_pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here and the object is always destroyed at once. Unity
        /// refuses to destroy an asset unless this argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsNull(obj)) obj.DestroyNow();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // The root of the hierarchy is marked even when the target sits on a child, so the
            // whole hierarchy survives. Unity only accepts root objects, or components on them,
            // and warns otherwise.
            if (go != null) go.transform.root.gameObject.m_keepOnLoad = true;
        }

        /// <summary>The array is of the asked type, so the engine's callers cast it (GameObject[]).</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            Object[] found = s_live.Where(o => type.IsInstanceOfType(o) && IsInScene(o)).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        static bool IsInScene(Object o)
        {
            if (o is GameObject g) return g.activeInHierarchy;
            if (o is Component c) return c.gameObject.activeInHierarchy;
            return true;
        }

        public static Object Instantiate(Object original) { return CloneObject(original); }
        public static T Instantiate<T>(T original) where T : Object { return (T)CloneObject(original); }

        /// <summary>A shallow copy of a plain object; GameObject and Component copy their hierarchy.</summary>
        internal virtual Object CloneShallow()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_id = s_nextId++;
            s_live.Add(copy);
            return copy;
        }

        static Object CloneObject(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                Object plain = original.CloneShallow();
                plain.name = original.name + "(Clone)";
                return plain;
            }
            GameObject copy = GameObject.CloneHierarchy(go);
            copy.name = go.name + "(Clone)";
            if (original is Component comp)
                return copy.GetComponents(comp.GetType())[Array.IndexOf(go.GetComponents(comp.GetType()), comp)];
            return copy;
        }
    }
}

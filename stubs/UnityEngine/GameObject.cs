// Stand-in of the Unity engine: GameObject, holding its components and the active state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        bool m_activeSelf = true;
        int m_layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.m_gameObject = this;
            m_components.Add(transform);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get; private set; }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public int layer { get { return m_layer; } set { m_layer = value; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get { return !m_destroyed && m_activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool before = activeInHierarchy;
            m_activeSelf = value;
            bool after = activeInHierarchy;
            if (before != after) OnHierarchyActiveChanged(after);
        }

        internal void OnHierarchyActiveChanged(bool nowActive)
        {
            foreach (Component c in m_components.ToArray())
            {
                if (c is Behaviour b) b.OnActiveChanged(nowActive);
            }
            foreach (Transform child in transform.m_children.ToArray())
            {
                if (child.gameObject.m_activeSelf) child.gameObject.OnHierarchyActiveChanged(nowActive);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return transform;
            Component c = (Component)Activator.CreateInstance(componentType);
            c.name = name;
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is Behaviour b && activeInHierarchy) b.OnActiveChanged(true);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => c && type.IsInstanceOfType(c)); }
        public Component GetComponent(string type) { return m_components.FirstOrDefault(c => c && c.GetType().Name == type); }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return m_components.Where(c => c && type.IsInstanceOfType(c)).ToArray(); }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> found = new List<Component>();
            Collect(type, includeInactive, found);
            return found.ToArray();
        }

        void Collect(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents(type));
            foreach (Transform child in transform.m_children) child.gameObject.Collect(type, includeInactive, found);
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            string first = path.Split('/')[0];
            foreach (Object o in s_live.ToArray())
            {
                if (o is GameObject g && g.activeInHierarchy && g.transform.parent == null && g.name == first)
                {
                    if (first.Length == path.Length) return g;
                    Transform t = g.transform.Find(path.Substring(first.Length + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            if (!name.Contains("/"))
            {
                foreach (Object o in s_live.ToArray())
                    if (o is GameObject g && g.activeInHierarchy && g.name == name) return g;
            }
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb && mb) received |= mb.CallMessage(methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            bool wasActive = activeInHierarchy;
            foreach (Transform child in transform.m_children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in m_components.ToArray().Reverse()) Release(c, wasActive);
            if (transform.parent != null) transform.parent.m_children.Remove(transform);
            base.DestroyNow();
        }

        internal void RemoveComponent(Component c)
        {
            Release(c, activeInHierarchy);
            m_components.Remove(c);
        }

        /// <summary>A component's end: a behaviour hears OnDisable (when it was active) and OnDestroy
        /// and stops its coroutines and invokes; then the component is gone.</summary>
        static void Release(Component c, bool wasActive)
        {
            if (c is MonoBehaviour mb && !mb.m_destroyed)
            {
                if (wasActive && mb.enabled && mb.m_awoken) mb.CallMessage("OnDisable", null);
                if (mb.m_awoken) mb.CallMessage("OnDestroy", null);
                mb.StopAllCoroutines();
                mb.CancelInvoke();
            }
            c.m_destroyed = true;
            s_live.Remove(c);
        }

        /// <summary>Copies a hierarchy: each component is copied field by field, and references into the
        /// copied hierarchy are pointed at their copies, as Unity's Instantiate does.</summary>
        internal static GameObject CloneHierarchy(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, map);
            foreach (Object c in map.Values)
            {
                if (!(c is Component) || c is Transform) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object r && map.TryGetValue(r, out Object mapped)) f.SetValue(c, mapped);
                    }
                }
            }
            if (copy.activeInHierarchy) copy.OnHierarchyActiveChanged(true);
            return copy;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.m_layer = src.m_layer;
            go.tag = src.tag;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || !c) continue;
                Component cc = (Component)c.CloneShallow();
                cc.m_gameObject = go;
                go.m_components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.m_children)
            {
                GameObject cg = CopyTree(child.gameObject, map);
                cg.transform.m_parent = go.transform;
                go.transform.m_children.Add(cg.transform);
            }
            return go;
        }
    }
}

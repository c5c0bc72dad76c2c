// Stand-in of the Unity engine: Component and Behaviour.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public new string name { get { return m_gameObject != null ? m_gameObject.name : base.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string t) { return m_gameObject.CompareTag(t); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_gameObject.SendMessage(methodName, value, options); }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            // Destroying a Transform here destroys its whole object, whereas Unity refuses to
            // destroy a Transform and logs an error instead.
            if (this is Transform) { m_gameObject.DestroyNow(); return; }
            if (m_gameObject != null) m_gameObject.RemoveComponent(this);
            else base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_gameObject != null && m_gameObject.activeInHierarchy) OnEnabledChanged(value);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }

        internal virtual void OnActiveChanged(bool nowActive) { }
        internal virtual void OnEnabledChanged(bool nowEnabled) { }
    }
}

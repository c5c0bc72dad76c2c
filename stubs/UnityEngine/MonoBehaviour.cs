// Stand-in of the Unity engine: MonoBehaviour with its messages, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started;
        internal List<CoroutineRunner> m_coroutines = new List<CoroutineRunner>();
        internal List<InvokeEntry> m_invokes = new List<InvokeEntry>();

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        /// <summary>A copy starts anew: not awoken or started, with no coroutines or invokes.</summary>
        internal override Object CloneShallow()
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneShallow();
            copy.m_awoken = copy.m_started = false;
            copy.m_coroutines = new List<CoroutineRunner>();
            copy.m_invokes = new List<InvokeEntry>();
            return copy;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            lock (s_methods)
            {
                if (!s_methods.TryGetValue(type, out var byName)) s_methods[type] = byName = new Dictionary<string, MethodInfo>();
                if (!byName.TryGetValue(name, out MethodInfo m))
                {
                    for (Type t = type; t != null && m == null; t = t.BaseType)
                    {
                        foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod) { m = mi; break; }
                        }
                    }
                    byName[name] = m;
                }
                return m;
            }
        }

        /// <summary>Calls a message method by name; a method returning IEnumerator runs as a coroutine.</summary>
        internal bool CallMessage(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            object result;
            try { result = m.Invoke(this, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return true; }
            if (result is IEnumerator routine) StartCoroutine(routine);
            return true;
        }

        internal override void OnActiveChanged(bool nowActive)
        {
            if (nowActive && !m_awoken)
            {
                m_awoken = true;
                CallMessage("Awake", null);
                if (m_destroyed || !gameObject.activeInHierarchy) return;
            }
            if (enabled) OnEnabledChanged(nowActive);
        }

        internal override void OnEnabledChanged(bool nowEnabled)
        {
            if (!m_awoken) return;
            if (nowEnabled) CallMessage("OnEnable", null);
            else
            {
                CallMessage("OnDisable", null);
                if (!gameObject.activeInHierarchy) StopAllCoroutines();
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            CoroutineRunner runner = new CoroutineRunner(routine);
            m_coroutines.Add(runner);
            runner.Step();
            return runner.handle;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
        }
        public void StopCoroutine(IEnumerator routine) { foreach (CoroutineRunner r in m_coroutines.ToArray()) if (r.root == routine) r.Stop(); }
        public void StopAllCoroutines() { foreach (CoroutineRunner r in m_coroutines.ToArray()) r.Stop(); }

        /// <summary>
        /// Unity throws for a negative repeat rate or for one above zero but no more than 0.00001.
        /// This stub takes any rate: zero or less gives a single call, as Unity does for zero, and
        /// a tiny positive rate keeps repeating.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { m_invokes.Add(new InvokeEntry { method = methodName, due = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke() { m_invokes.Clear(); }

        internal void RunInvokes()
        {
            if (m_invokes.Count == 0) return;
            foreach (InvokeEntry e in m_invokes.ToArray())
            {
                if (e.due > Time.time || !m_invokes.Contains(e)) continue;
                if (e.repeat > 0) e.due += e.repeat; else m_invokes.Remove(e);
                CallMessage(e.method, null);
                if (m_destroyed) return;
            }
        }

        internal void RunCoroutines()
        {
            if (m_coroutines.Count == 0) return;
            foreach (CoroutineRunner r in m_coroutines.ToArray())
            {
                if (m_destroyed || !gameObject.activeInHierarchy) return;
                if (!r.done && r.IsReady()) r.Step();
            }
            m_coroutines.RemoveAll(r => r.done);
        }
    }

    internal class InvokeEntry
    {
        public string method;
        public float due;
        public float repeat;
    }

    /// <summary>Runs one coroutine: a stack of IEnumerators (a yielded IEnumerator runs nested) and the
    /// instruction the top one waits on.</summary>
    internal class CoroutineRunner
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        public readonly IEnumerator root;
        public readonly Coroutine handle;
        object waiting;
        int stepFrame = -1;
        public bool done;

        public CoroutineRunner(IEnumerator routine)
        {
            root = routine;
            handle = new Coroutine(this);
            stack.Push(routine);
        }

        public void Stop() { done = true; stack.Clear(); }

        public bool IsReady()
        {
            if (stepFrame == Time.frameCount) return false;
            switch (waiting)
            {
                case WaitForSeconds w: return Time.time >= w.until;
                case Coroutine c: return c.runner.done;
                case AsyncOperation a: return a.isDone;
                case WWW w: return w.isDone;
                default: return true;
            }
        }

        public void Step()
        {
            stepFrame = Time.frameCount;
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator nested) { stack.Push(nested); continue; }
                if (cur is WaitForSeconds w) w.until = Time.time + w.seconds;
                waiting = cur;
                return;
            }
            done = true;
        }
    }
}

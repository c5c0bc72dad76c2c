// Stand-in of the Unity engine: the frame loop. The engine's own player loop is replaced by one
// static call that the host (the example, the tests) makes for each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<KeyValuePair<Object, float>> s_pendingDestroy = new List<KeyValuePair<Object, float>>();

        static MonoBehaviour[] Running()
        {
            return Object.s_live.OfType<MonoBehaviour>().Where(b => b.m_awoken && b.isActiveAndEnabled).ToArray();
        }

        static MonoBehaviour[] OnActiveObjects()
        {
            return Object.s_live.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy).ToArray();
        }

        static void ForEach(Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour b in Running())
            {
                if (b.isActiveAndEnabled) call(b);
            }
        }

        /// <summary>Runs one frame: Time advances by step, then Start (once), Update, Invoke, coroutines,
        /// LateUpdate, OnGUI, then the destroys that are due.</summary>
        public static void RunFrame(float step)
        {
            Time.Advance(step);
            ForEach(b => { if (!b.m_started) { b.m_started = true; b.CallMessage("Start", null); } });
            ForEach(b => { if (b.m_started) b.CallMessage("Update", null); });
            foreach (MonoBehaviour b in OnActiveObjects()) b.RunInvokes();
            foreach (MonoBehaviour b in OnActiveObjects()) b.RunCoroutines();
            ForEach(b => { if (b.m_started) b.CallMessage("LateUpdate", null); });
            ForEach(b => { if (b.m_started) b.CallMessage("OnGUI", null); });
            foreach (var pending in s_pendingDestroy.ToArray())
            {
                if (pending.Value > Time.time) continue;
                s_pendingDestroy.Remove(pending);
                if (pending.Key) pending.Key.DestroyNow();
            }
        }

        /// <summary>Runs frames until the condition holds or maxFrames have run; true when it holds.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames, float step = 1f / 30f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                RunFrame(step);
                for (int wait = 0; wait < 50 && !WWW.AllDone(); wait++) System.Threading.Thread.Sleep(1);
            }
            return condition();
        }

        /// <summary>Sends a message by name to every behaviour of the active objects, as the engine does
        /// for OnApplicationPause, OnApplicationQuit and OnLevelWasLoaded.</summary>
        public static void SendToAll(string message, object value = null)
        {
            foreach (GameObject g in Object.s_live.OfType<GameObject>().Where(g => g.activeInHierarchy).ToArray())
                g.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Destroys every object and sets the clock back: a fresh engine for the next run.</summary>
        public static void Reset()
        {
            foreach (GameObject g in Object.s_live.OfType<GameObject>().Where(g => g.transform.parent == null).ToArray()) g.DestroyNow();
            foreach (Object o in Object.s_live.ToArray()) o.DestroyNow();
            s_pendingDestroy.Clear();
            Time.ResetClock();
            Application.isQuitting = false;
        }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch s_real = System.Diagnostics.Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_real.Elapsed.TotalSeconds; } }

        internal static void Advance(float step)
        {
            deltaTime = step;
            time += deltaTime;
            frameCount++;
        }
        internal static void ResetClock() { time = 0; deltaTime = 0; frameCount = 0; }
    }
}

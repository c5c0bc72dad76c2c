// Stand-in of the Unity engine: AndroidJavaObject, the bridge to Java objects. No Java runs: each call is
// recorded in Calls, a runnable handed to runOnUiThread runs at once, and an object returned stands for
// the Java value reached that way.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>The work handed to the Java side, e.g. to an activity's runOnUiThread.</summary>
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on the bridge, as "path.method(args)", e.g.
        /// "com.unity3d.player.UnityPlayer.currentActivity.getWindow()".</summary>
        public static readonly List<string> Calls = new List<string>();

        internal readonly string m_path;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_path = className;
        }

        /// <summary>runOnUiThread with an AndroidJavaRunnable runs it at once, after the call is listed.</summary>
        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (methodName == "runOnUiThread" && args != null && args.Length == 1 && args[0] is AndroidJavaRunnable runnable) runnable();
        }

        /// <summary>Returns, for an object type, the object reached by the call; otherwise the type's default.</summary>
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            string path = Record(methodName, args);
            return typeof(ReturnType) == typeof(AndroidJavaObject) ? (ReturnType)(object)new AndroidJavaObject(path) : default(ReturnType);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            string path = m_path + "." + fieldName;
            Calls.Add(path);
            return typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(path) : default(FieldType);
        }

        string Record(string methodName, object[] args)
        {
            string call = m_path + "." + methodName + "(" + string.Join(",", (args ?? new object[0]).Select(a => Convert.ToString(a))) + ")";
            Calls.Add(call);
            return call;
        }

        public void Dispose() { }
    }
}

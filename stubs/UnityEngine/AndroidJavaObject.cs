// Stand-in of the Unity engine: AndroidJavaObject, the bridge to Java objects. No Java runs: each call is
// recorded in Calls, and an object returned stands for the Java value reached that way.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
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

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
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

// Stand-in of the Unity engine: Debug, writing to the console and to the log callbacks of Application.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine("[" + type + "] " + text);
            Application.RaiseLog(text, stackTrace ?? string.Empty, type);
        }

        /// <summary>
        /// Passes callbacks an empty stack trace; Unity by default gives the caller's stack.
        /// </summary>
        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, Environment.StackTrace); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
    }
}

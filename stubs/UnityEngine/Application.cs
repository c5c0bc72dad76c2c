// Stand-in of the Unity engine: Application. The paths are set by the host (the example, the tests).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8,
        Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_dataPath = Path.GetFullPath("Assets");
        static string s_persistentDataPath;
        static string s_streamingAssetsPath;
        static LogCallback s_logCallback;

        public static string dataPath { get { return s_dataPath; } set { s_dataPath = value; } }
        public static string persistentDataPath
        {
            get { return s_persistentDataPath ?? (s_persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-persistent")); }
            set { s_persistentDataPath = value; }
        }
        public static string streamingAssetsPath
        {
            get { return s_streamingAssetsPath ?? s_dataPath + "/StreamingAssets"; }
            set { s_streamingAssetsPath = value; }
        }
        /// <summary>
        /// Reports LinuxPlayer until the host sets it; in Unity platform is read-only and gives the
        /// platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isQuitting { get; internal set; }

        public static event LogCallback logMessageReceived;

        public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            s_logCallback?.Invoke(condition, stackTrace, type);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        /// <summary>Sends OnApplicationQuit to every object; the host sees isQuitting and stops its frames.</summary>
        public static void Quit()
        {
            if (isQuitting) return;
            isQuitting = true;
            EngineLoop.SendToAll("OnApplicationQuit");
        }

        /// <summary>Loads a level by name over the next frames (see LevelLoad).</summary>
        public static AsyncOperation LoadLevelAsync(string levelName) { return LevelLoad.Begin(levelName); }

        /// <summary>
        /// Only logs the address, whereas Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }
}

// Stand-in of the Unity engine: SystemInfo, describing the machine the game runs on.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public sealed class SystemInfo
    {
        /// <summary>The operating system's name and version, with "64bit" or "32bit".</summary>
        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription + " " + (Environment.Is64BitOperatingSystem ? "64bit" : "32bit"); }
        }

        /// <summary>A desktop has no model name; the host may set one to act as a device.</summary>
        public static string deviceModel { get; set; } = "PC";
    }
}

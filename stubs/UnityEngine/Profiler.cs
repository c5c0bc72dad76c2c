// Stand-in of the Unity engine: Profiler's memory figures, taken from this process's runtime.
using System;

namespace UnityEngine
{
    public static class Profiler
    {
        static uint Clamp(long bytes) { return (uint)Math.Min(Math.Max(bytes, 0L), uint.MaxValue); }

        /// <summary>What the process holds from the system.</summary>
        public static uint GetTotalReservedMemory() { return Clamp(Environment.WorkingSet); }
        /// <summary>What the managed heap has handed out.</summary>
        public static uint GetTotalAllocatedMemory() { return Clamp(GC.GetTotalMemory(false)); }
        public static uint GetTotalUnusedReservedMemory() { return Clamp(Environment.WorkingSet - GC.GetTotalMemory(false)); }
        public static uint GetMonoHeapSize() { return Clamp(GC.GetGCMemoryInfo().HeapSizeBytes); }
        public static uint GetMonoUsedSize() { return Clamp(GC.GetTotalMemory(false)); }
    }
}

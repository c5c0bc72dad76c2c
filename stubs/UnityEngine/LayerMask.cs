// Stand-in of the Unity engine: LayerMask, naming the engine's built-in layers.
using System;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>The layer of that name, or -1 when no layer has it.</summary>
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_names, layerName);
        }
    }
}

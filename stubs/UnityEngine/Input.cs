// Stand-in of the Unity engine: Input, the keyboard. No device is read: a host or test holds keys down
// with SetKey, and the frame loop's frame count tells a fresh press from a held key.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        A = 97, D = 100, M = 109, N = 110, S = 115, W = 119,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
    }

    public static class Input
    {
        /// <summary>Each held key with the frame count when it went down.</summary>
        static readonly Dictionary<KeyCode, int> s_held = new Dictionary<KeyCode, int>();

        /// <summary>The stand-in's hook for hosts and tests: holds the key down (from the next frame)
        /// or lets it go.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (!down) s_held.Remove(key);
            else if (!s_held.ContainsKey(key)) s_held[key] = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) { return s_held.ContainsKey(key); }

        /// <summary>True only during the frame the key went down in.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return s_held.TryGetValue(key, out frame) && frame == Time.frameCount;
        }
    }
}

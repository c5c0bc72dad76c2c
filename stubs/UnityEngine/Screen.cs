// Stand-in of the Unity engine: Screen, holding the window size, the display mode and the settings made on it; nothing is shown.
using System;

namespace UnityEngine
{
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public enum ScreenOrientation
    {
        Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5,
        Landscape = 3
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>The game's window: 1280 x 720 full screen on a display of the same mode until
    /// SetResolution changes it. A full-screen SetResolution also sets the display mode, as the engine
    /// does; a windowed one only the window.</summary>
    public sealed class Screen
    {
        static int s_width = 1280;
        static int s_height = 720;
        static bool s_fullScreen = true;
        static Resolution s_display = new Resolution { width = 1280, height = 720, refreshRate = 60 };

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
        public static bool fullScreen { get { return s_fullScreen; } set { s_fullScreen = value; } }
        public static Resolution currentResolution { get { return s_display; } }

        public static void SetResolution(int width, int height, bool fullscreen) { SetResolution(width, height, fullscreen, 0); }
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            if (width <= 0 || height <= 0) return;
            s_width = width;
            s_height = height;
            s_fullScreen = fullscreen;
            if (fullscreen)
            {
                s_display = new Resolution { width = width, height = height, refreshRate = preferredRefreshRate > 0 ? preferredRefreshRate : s_display.refreshRate };
            }
        }

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
    }
}

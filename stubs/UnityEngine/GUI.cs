// Stand-in of the Unity engine: GUI, the immediate-mode buttons drawn in OnGUI. Nothing is shown: a host
// or test presses a button by its text with Press, and Button returns true for it during the next frame.
namespace UnityEngine
{
    public static class GUI
    {
        static string s_pressed;
        static int s_pressFrame = -1;

        /// <summary>The stand-in's hook for hosts and tests: the button with this text is clicked in the
        /// next frame.</summary>
        public static void Press(string text)
        {
            s_pressed = text;
            s_pressFrame = Time.frameCount + 1;
        }

        public static bool Button(Rect position, string text)
        {
            return text == s_pressed && s_pressFrame == Time.frameCount;
        }
    }
}

// Stand-in for the Unity engine: time, the application window, the screen and the cursor.
namespace UnityEngine
{
    public static class Time
    {
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float unscaledTime { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// Settable here, unlike Unity, where isFocused is read-only and follows window focus.
        /// </summary>
        public static bool isFocused { get; set; } = true;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }
}

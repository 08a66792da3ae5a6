// Stand-in for the Unity engine (UnityEngine): time, input, screen, application, log and
// resources, with only the members that the game's scripts call. Own code, written from those
// callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A frame of the stand-in's loop lasts 1/60 s.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    /// <summary>
    /// Set from outside through Engine.HoldKey and Engine.Click, for the next frame.
    /// </summary>
    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> next = new HashSet<KeyCode>();
        internal static bool clicked;
        internal static bool clickNext;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clicked;
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; }

        // a phone's screen, turned with the device
        internal static float width => orientation == ScreenOrientation.Portrait ? 1080 : 1920;
        internal static float height => orientation == ScreenOrientation.Portrait ? 1920 : 1080;
    }

    public static class Application
    {
        /// <summary>
        /// The folder that the example or a test names.
        /// </summary>
        public static string persistentDataPath { get; set; }
        public static int targetFrameRate { get; set; }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Engine.HasQuit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The art is missing: a blank placeholder named by its path, not in the scene.
        /// </summary>
        public static Object Load(string path)
        {
            return new GameObject(path, false);
        }
    }
}

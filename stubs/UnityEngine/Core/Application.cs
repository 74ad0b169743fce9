// Stand-in for Unity's Application, Time, Screen, Cursor and QualitySettings: paths and clocks of this machine, the rest kept as state.
using System;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        // BREADBOX_PERSISTENT_DATA_PATH if set (read each call), else LocalApplicationData/Breadbox; made if missing.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("BREADBOX_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Breadbox");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string streamingAssetsPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets"); } }
        public static string version { get { return Host.Version; } }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit() { Host.QuitRequested = true; }
    }

    // Real time since the Host started (or was last reset); the frame values are taken when a frame begins.
    public static class Time
    {
        static Stopwatch clock = Stopwatch.StartNew();

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get { return time; } }
        public static float fixedTime { get { return time; } }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
        public static int frameCount { get; private set; }

        // The frame's time within a frame; the real time between frames (the host building a scene, say).
        internal static float Now { get { return Host.inFrame ? time : realtimeSinceStartup; } }

        internal static void BeginFrame()
        {
            float now = realtimeSinceStartup;
            deltaTime = frameCount == 0 ? 0 : now - time;
            time = now;
            frameCount++;
        }

        internal static void Reset()
        {
            clock = Stopwatch.StartNew();
            time = deltaTime = 0;
            frameCount = 0;
        }
    }

    public struct Resolution
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
        public int refreshRate { get; internal set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080, refreshRate = 60 }; } }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}

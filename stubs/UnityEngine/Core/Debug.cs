// Stand-in for Unity's Debug: writes to the console (Log and LogWarning to stdout, LogError and LogException to stderr), from any thread.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object gate = new object();

        static void Write(bool error, string text)
        {
            lock (gate)
            {
                if (error) Console.Error.WriteLine(text);
                else Console.Out.WriteLine(text);
            }
        }

        public static void Log(object message) { Write(false, message?.ToString() ?? "Null"); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(false, "Warning: " + message); }
        public static void LogError(object message) { Write(true, message?.ToString() ?? "Null"); }
        public static void LogException(Exception exception) { Write(true, exception.ToString()); }
    }
}

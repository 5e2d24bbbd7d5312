// Stand-in for Unity's UnityEngine.Debug (the engine is not rebuilt here): the log goes to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Fixed at false in this stub, whereas Unity returns true in the Editor and in development
        /// builds.
        /// </summary>
        public static bool isDebugBuild => false;

        public static void Log(object message) => Console.Out.WriteLine(message);

        public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.Out.WriteLine("Error: " + message);

        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));

        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));

        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }
}

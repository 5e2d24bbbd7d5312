// Stand-in for Unity's UnityEngine.Time (the engine is not rebuilt here): simulated time, advanced by Host.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float unscaledDeltaTime => deltaTime;

        public static float realtimeSinceStartup => time;

        public static int frameCount { get; internal set; }
    }
}

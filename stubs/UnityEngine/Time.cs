// Stand-in for Unity (UnityEngine): Time, advanced by the stand-in's player loop.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The clock starts when this class is first touched, not at startup as in Unity.
        /// </summary>
        internal static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        private static float s_TimeScale = 1f;

        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        internal static float levelLoadTime;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;
        public static double realtimeSinceStartupAsDouble => s_Clock.Elapsed.TotalSeconds;

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }
    }
}

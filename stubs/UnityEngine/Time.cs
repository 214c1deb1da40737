// Stand-in for the Unity engine's Time (plain replacement, written from src's calls): follows Engine.Tick, no real clock.
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, realD;

        // Scaled game time of the current frame.
        public static float time { get { return (float)timeD; } }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        // Unscaled time simulated by the frame loop (frames are not waited for).
        public static float realtimeSinceStartup { get { return (float)realD; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }
    }
}

// Stand-in for the Unity engine's Debug (plain replacement, written from src's calls): messages go to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine("[Warning] " + message); }
        public static void LogError(object message) { Console.Out.WriteLine("[Error] " + message); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }
}

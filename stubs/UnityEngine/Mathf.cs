// Stand-in for the Unity engine's Mathf (plain replacement, written from src's calls).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static int Abs(int value) { return Math.Abs(value); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f); } // halves to even, as Unity

        internal static float Clamp01(float t) { return t < 0f ? 0f : (t > 1f ? 1f : t); }

        public static float Lerp(float from, float to, float t) { return from + (to - from) * Clamp01(t); }

        // Lerp along the shortest way round the circle, in degrees.
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = (b - a) % 360f;
            if (delta < 0f) delta += 360f;
            if (delta > 180f) delta -= 360f;
            return a + delta * Clamp01(t);
        }
    }
}

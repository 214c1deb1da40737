// Stand-in for the Unity engine's Random (plain replacement, written from src's calls).
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // Integer range: min inclusive, max exclusive (min when max <= min), as in Unity.
        public static int Range(int min, int max)
        {
            lock (rng) return max <= min ? min : rng.Next(min, max);
        }
    }
}

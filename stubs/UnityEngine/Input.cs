// Stand-in for the Unity engine's Input, Screen, SystemInfo and LayerMask (plain replacements, written from src's calls).
using System.Collections.Generic;

namespace UnityEngine
{
    // No keyboard here: no key is ever down.
    public static class Input
    {
        public static bool anyKeyDown { get { return false; } }
        public static bool GetKeyDown(KeyCode key) { return false; }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SystemInfo
    {
        // A stable id for this machine and user.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = System.Environment.MachineName + "/" + System.Environment.UserName;
                byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(seed));
                return System.Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }

    public struct LayerMask
    {
        // Unity's built-in layers; a project layer name gets the next free user layer (8..31) when first asked.
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        public static int NameToLayer(string layerName)
        {
            lock (layers)
            {
                int layer;
                if (layers.TryGetValue(layerName, out layer)) return layer;
                layer = 8 + layers.Count - 5;
                if (layer > 31) return -1;
                layers[layerName] = layer;
                return layer;
            }
        }
    }
}

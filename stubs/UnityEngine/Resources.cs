// Stand-in for the Unity engine's Resources and TextAsset (plain replacement, written from src's calls): text files of the output folder.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        // <program folder>/Resources/<path>.xml or .txt as a TextAsset; null when absent.
        public static Object Load(string path)
        {
            string baseName = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string ext in new[] { ".xml", ".txt" })
                if (File.Exists(baseName + ext))
                    return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(baseName + ext) };
            return null;
        }
    }
}

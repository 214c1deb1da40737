// Stand-in for the Unity engine's Application (plain replacement, written from src's calls): level loading from Engine.Scenes.
namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static int targetFrameRate { get; set; } = -1;

        // Settable so a test can play without a network.
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        // The start ends after the command during which the game called Quit.
        public static bool quitRequested { get; internal set; }

        public static void Quit() { quitRequested = true; }

        // Unloads every object not kept by DontDestroyOnLoad and builds the level; from a script, at the end of the frame.
        public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }

        // The load happens at the end of the (next) frame; the operation is done then.
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.RequestLoad(levelName, op);
            return op;
        }
    }
}

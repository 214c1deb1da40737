// Stand-in for the Unity engine's WWW (only the URL escaping src calls).
namespace UnityEngine
{
    public class WWW
    {
        public static string EscapeURL(string s) { return System.Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return System.Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}

// Stand-in for the Unity engine's Camera (no rendering: screen and world points are the same).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The enabled camera tagged MainCamera, else the first camera found.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (!c.enabled) continue;
                    if (c.gameObject.tag == "MainCamera") return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }
}

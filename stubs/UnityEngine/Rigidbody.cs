// Stand-in for the Unity engine's Rigidbody and Collision (plain holders: position and rotation go straight to the transform).
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
        public void Sleep() { velocity = Vector3.zero; }
    }

    public class Collision
    {
        internal Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; private set; }
    }
}

// Stand-in for the Unity engine's CharacterController: an upright capsule that moves freely and stands on a ground plane at y = 0.
using System;

namespace UnityEngine
{
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float height { get; set; } = 2f;
        public float radius { get; set; } = 0.5f;

        public bool isGrounded { get; private set; }

        public CollisionFlags Move(Vector3 motion)
        {
            if (!enabled || !gameObject.activeInHierarchy) return CollisionFlags.None;
            Transform t = transform;
            Vector3 p = t.position + motion;
            CollisionFlags flags = CollisionFlags.None;
            isGrounded = false;
            // Only the ground plane at y = 0 stops the motion here, whereas Unity's Move collides
            // with and slides along the scene's solid colliders.
            if (p.y <= 0f && motion.y <= 0f)
            {
                p.y = 0f;
                isGrounded = true;
                flags = CollisionFlags.Below;
            }
            else if (p.y < 0f)
            {
                p.y = 0f;
            }
            t.position = p;
            return flags;
        }

        internal override void GetBounds(out Vector3 min, out Vector3 max)
        {
            Transform t = transform;
            Vector3 scale = t.lossyScale;
            Vector3 c = t.position + Scale(center, scale);
            float r = radius * MaxAbs(scale.x, scale.z);
            float h = Math.Max(height * Math.Abs(scale.y) * 0.5f, r);
            Vector3 ext = new Vector3(r, h, r);
            min = c - ext;
            max = c + ext;
        }
    }
}

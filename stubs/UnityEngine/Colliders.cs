// Stand-in for the Unity engine's Collider, BoxCollider and SphereCollider (axis-aligned world bounds, no solver).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        // World-space axis-aligned bounds of the collider.
        internal virtual void GetBounds(out Vector3 min, out Vector3 max)
        {
            Vector3 p = transform.position;
            min = p;
            max = p;
        }

        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        internal static float MaxAbs(float a, float b) { return Math.Max(Math.Abs(a), Math.Abs(b)); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override void GetBounds(out Vector3 min, out Vector3 max)
        {
            Transform t = transform;
            Vector3 scale = t.lossyScale;
            Quaternion rot = t.rotation;
            Vector3 c = t.position + rot * Scale(center, scale);
            Vector3 e = Scale(size, scale) * 0.5f;
            // extents of the turned box along the world axes
            Vector3 ax = rot * new Vector3(e.x, 0f, 0f), ay = rot * new Vector3(0f, e.y, 0f), az = rot * new Vector3(0f, 0f, e.z);
            Vector3 ext = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
                Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
            min = c - ext;
            max = c + ext;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override void GetBounds(out Vector3 min, out Vector3 max)
        {
            Transform t = transform;
            Vector3 scale = t.lossyScale;
            Vector3 c = t.position + t.rotation * Scale(center, scale);
            float r = radius * Math.Max(MaxAbs(scale.x, scale.y), Math.Abs(scale.z));
            Vector3 ext = new Vector3(r, r, r);
            min = c - ext;
            max = c + ext;
        }
    }
}

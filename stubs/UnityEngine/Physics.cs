// Stand-in for the Unity engine's Physics, Ray and RaycastHit: queries against colliders' world bounds, and trigger messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        const int DefaultRaycastLayers = ~4; // all but "Ignore Raycast"

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        // Nearest collider whose bounds the ray enters within distance; colliders holding the origin are not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            // Only each collider's axis-aligned world bounds are tested, not its real shape as in
            // Unity, so the hit point lies on that box.
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float best = float.PositiveInfinity;
            foreach (Collider c in ActiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 min, max;
                c.GetBounds(out min, out max);
                float enter, exit;
                if (!Slab(origin, dir, min, max, out enter, out exit) || enter < 0f || enter > distance || enter >= best) continue;
                best = enter;
                hitInfo.collider = c;
                hitInfo.point = origin + dir * enter;
            }
            return hitInfo.collider != null;
        }

        // True when any collider's bounds come within radius of the segment start-end.
        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius)
        {
            // Each collider's bounds, grown by radius on every axis, are tested against the
            // segment instead of Unity's exact capsule-against-shape test, so box corners count as
            // within reach.
            Vector3 d = end - start;
            Vector3 r = new Vector3(radius, radius, radius);
            foreach (Collider c in ActiveColliders())
            {
                if ((DefaultRaycastLayers & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 min, max;
                c.GetBounds(out min, out max);
                float enter, exit;
                if (Slab(start, d, min - r, max + r, out enter, out exit) && exit >= 0f && enter <= 1f) return true;
            }
            return false;
        }

        // Ray p + t*d against a box: the t range inside it.
        static bool Slab(Vector3 p, Vector3 d, Vector3 min, Vector3 max, out float enter, out float exit)
        {
            enter = float.NegativeInfinity;
            exit = float.PositiveInfinity;
            float[] ps = { p.x, p.y, p.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1E-12f)
                {
                    if (ps[i] < mins[i] || ps[i] > maxs[i]) return false;
                    continue;
                }
                float t1 = (mins[i] - ps[i]) / ds[i], t2 = (maxs[i] - ps[i]) / ds[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit;
        }

        static List<Collider> ActiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c != null && c.enabled && c.gameObject.activeInHierarchy) list.Add(c);
            return list;
        }

        // Pairs (one of them a trigger) whose bounds overlapped at the last step.
        static List<KeyValuePair<Collider, Collider>> touching = new List<KeyValuePair<Collider, Collider>>();

        // One physics step: OnTriggerEnter when two bounds start to overlap, OnTriggerExit when they stop.
        // A pair whose collider is destroyed, disabled or inactive is dropped without a message, as in Unity.
        internal static void Simulate()
        {
            List<Collider> cs = ActiveColliders();
            int n = cs.Count;
            Vector3[] mins = new Vector3[n], maxs = new Vector3[n];
            for (int i = 0; i < n; i++) cs[i].GetBounds(out mins[i], out maxs[i]);
            Dictionary<Collider, int> index = new Dictionary<Collider, int>(ReferenceComparer.Instance);
            for (int i = 0; i < n; i++) index[cs[i]] = i;

            List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>>();
            HashSet<long> nowKeys = new HashSet<long>();
            for (int i = 0; i < n; i++)
                for (int j = i + 1; j < n; j++)
                {
                    // No Rigidbody is required and the layer collision matrix is not checked,
                    // while Unity sends trigger messages only when one of the pair has a
                    // Rigidbody.
                    if (!cs[i].isTrigger && !cs[j].isTrigger) continue;
                    if (mins[i].x > maxs[j].x || mins[j].x > maxs[i].x || mins[i].y > maxs[j].y || mins[j].y > maxs[i].y
                        || mins[i].z > maxs[j].z || mins[j].z > maxs[i].z) continue;
                    now.Add(new KeyValuePair<Collider, Collider>(cs[i], cs[j]));
                    nowKeys.Add((long)i * n + j);
                }

            List<KeyValuePair<Collider, Collider>> exits = new List<KeyValuePair<Collider, Collider>>();
            HashSet<long> before = new HashSet<long>();
            foreach (KeyValuePair<Collider, Collider> p in touching)
            {
                int a, b;
                if (!index.TryGetValue(p.Key, out a) || !index.TryGetValue(p.Value, out b)) continue;
                if (!cs[a].isTrigger && !cs[b].isTrigger) continue;
                long key = a < b ? (long)a * n + b : (long)b * n + a;
                before.Add(key);
                if (!nowKeys.Contains(key)) exits.Add(p);
            }
            touching = now;

            foreach (KeyValuePair<Collider, Collider> p in exits) Send("OnTriggerExit", p.Key, p.Value);
            // No OnTriggerStay is sent for pairs that keep overlapping, unlike Unity, which sends
            // it each step.
            foreach (KeyValuePair<Collider, Collider> p in now)
            {
                long key = (long)index[p.Key] * n + index[p.Value];
                if (!before.Contains(key)) Send("OnTriggerEnter", p.Key, p.Value);
            }
        }

        static void Send(string message, Collider a, Collider b)
        {
            if (a != null && b != null) a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
            if (a != null && b != null) b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
        }

        sealed class ReferenceComparer : IEqualityComparer<Collider>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Collider x, Collider y) { return ReferenceEquals(x, y); }
            public int GetHashCode(Collider c) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(c); }
        }
    }
}

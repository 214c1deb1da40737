// Stand-in for the Unity engine's Object (plain replacement, written from src's calls): names, Instantiate, Destroy, null-on-destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        /// <summary>
        /// A destroyed object still gives and takes its name in this stub, unlike Unity, which
        /// throws.
        /// </summary>
        public virtual string name { get { return _name; } set { _name = value; } }

        internal virtual bool IsDead { get { return destroyed; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.IsDead; }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        // A copy of a GameObject (with its hierarchy, components and field values) or of an asset.
        public static Object Instantiate(Object original) { return Engine.Clone(original, false, default(Vector3), default(Quaternion)); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, true, position, rotation); }

        internal Object ShallowCopy() { Object o = (Object)MemberwiseClone(); o.destroyed = false; return o; }

        // Destroy takes effect at the end of the frame.
        public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
        public static void DestroyObject(Object obj) { Engine.DestroyLater(obj); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        /// <summary>
        /// The keep flag is set on the GameObject of any target, child or root, unlike Unity, which
        /// keeps only root objects and their components.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component c ? c.gameObject : null);
            if (!ReferenceEquals(go, null)) go.keepOnLoad = true;
        }

        // Components (or GameObjects) of type T on active objects.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (go is T g) { list.Add(g); continue; }
                foreach (Component c in go.comps) if (c is T t && !c.destroyed) list.Add(t);
            }
            return list.ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }
    }
}

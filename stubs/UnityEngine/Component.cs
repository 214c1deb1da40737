// Stand-in for the Unity engine's Component and Behaviour (plain replacement, written from src's calls).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        internal override bool IsDead { get { return destroyed || ReferenceEquals(go, null) || go.destroyed; } }

        /// <summary>
        /// Still gives the object after the component is destroyed, where Unity throws a
        /// MissingReferenceException.
        /// </summary>
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        /// <summary>
        /// Only compares the strings; Unity also logs an error when the tag is not defined in its
        /// tag list.
        /// </summary>
        public bool CompareTag(string tag) { return go.tag == tag; }

        // Unity 4 shortcuts.
        public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
        public Camera camera { get { return go.GetComponent<Camera>(); } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { go.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object value) { go.BroadcastMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        // Turning a script on or off sends OnEnable / OnDisable while its object is active.
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (this is MonoBehaviour mb) Engine.EnabledChanged(mb);
            }
        }
    }
}

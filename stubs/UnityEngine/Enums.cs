// Stand-in for the Unity engine's enums (RuntimePlatform, NetworkReachability, SendMessageOptions, Space, CollisionFlags, KeyCode).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only three of Unity's many platforms are defined here.
    /// </summary>
    public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum Space { World, Self }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public enum KeyCode
    {
        Escape = 27,
        A = 97, C = 99, D = 100, F = 102, G = 103, S = 115
    }
}

// Stand-in for the Unity engine's coroutine types (YieldInstruction, Coroutine, WaitForSeconds, WaitForEndOfFrame, AsyncOperation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    // Handle of a started coroutine; yielding it waits until it ends.
    public sealed class Coroutine : YieldInstruction
    {
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // A level load in progress: done one frame after it was asked for.
    public class AsyncOperation : YieldInstruction
    {
        internal AsyncOperation() { }
        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1f : 0f; } }
    }

    // One running coroutine: a stack of enumerators (nested IEnumerators run inside).
    internal sealed class CoroutineRun
    {
        internal MonoBehaviour owner;
        internal string name;          // set when started by name
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly Coroutine handle = new Coroutine();
        internal double waitUntil = double.NegativeInfinity;
        internal bool waitEndOfFrame;
        internal object waitFor;       // Coroutine or AsyncOperation
        internal int lastFrame = -1;
    }
}

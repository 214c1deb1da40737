// Stand-in for the Unity engine's MonoBehaviour (plain replacement, written from src's calls): coroutines and Invoke.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value);
            if (m == null) { Console.Error.WriteLine("Coroutine '" + methodName + "' couldn't be started! (" + GetType().Name + ")"); return null; }
            object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
            IEnumerator e;
            try { e = m.Invoke(this, args) as IEnumerator; }
            catch (TargetInvocationException ex) { Engine.Report(ex.InnerException, this, methodName); return null; }
            catch (ArgumentException ex) { Engine.Report(ex, this, methodName); return null; }
            return e == null ? null : Engine.StartRoutine(this, e, methodName);
        }

        // By name: only coroutines started by that name (as in Unity).
        public void StopCoroutine(string methodName) { Engine.StopRoutines(this, r => r.name == methodName); }
        public void StopCoroutine(IEnumerator routine) { Engine.StopRoutines(this, r => r.root == routine); }
        public void StopAllCoroutines() { Engine.StopRoutines(this, r => true); }

        // ---- invokes (scaled time) ----
        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return Engine.invokes.Exists(i => ReferenceEquals(i.owner, this) && i.name == methodName && !i.dead); }
    }
}

// Stand-in for the Unity engine's player loop (not a Unity class): frames, script messages, coroutines, Invoke, Destroy, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Scene builders by level name, filled by the start; Application.LoadLevel runs one inside BuildScene.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<CoroutineRun> routines = new List<CoroutineRun>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<string, AsyncOperation>> pendingLoads = new List<KeyValuePair<string, AsyncOperation>>();
        static bool ticking, building;
        static List<MonoBehaviour> buildList;

        const BindingFlags All = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const double Eps = 1e-6;

        // ================= frame loop =================

        // One frame: Start for new scripts, FixedUpdate, Update, coroutines, invokes, physics, LateUpdate,
        // end-of-frame coroutines, deferred destroys, then pending level loads.
        public static void Tick(float dt)
        {
            if (ticking) throw new InvalidOperationException("Engine.Tick is not re-entrant");
            ticking = true;
            try
            {
                Time.frameCount++;
                Time.deltaTime = dt * Time.timeScale;
                Time.timeD += Time.deltaTime;
                Time.realD += dt;

                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (mb.started || !mb.awoken || !mb.enabledFlag || mb.IsDead || !mb.go.activeInHierarchy) continue;
                    mb.started = true;
                    Call(mb, "Start");
                }
                // FixedUpdate runs exactly once per Tick whatever dt is, while Unity runs it as
                // many times as its fixed step (0.02 s by default) fits into the time passed, so
                // zero or several times in one frame.
                EachScript("FixedUpdate");
                EachScript("Update");
                StepRoutines(false);
                RunInvokes();
                // Physics steps here after Update, the coroutines and the invokes, whereas Unity
                // steps it together with each FixedUpdate, before Update.
                Physics.Simulate();
                EachScript("LateUpdate");
                StepRoutines(true);
                for (int guard = 0; pendingDestroy.Count > 0 && guard < 100; guard++)
                {
                    Object[] list = pendingDestroy.ToArray();
                    pendingDestroy.Clear();
                    foreach (Object o in list) DestroyNow(o);
                }
                while (pendingLoads.Count > 0)
                {
                    KeyValuePair<string, AsyncOperation> load = pendingLoads[0];
                    pendingLoads.RemoveAt(0);
                    LoadNow(load.Key, load.Value);
                }
                Purge();
            }
            finally { ticking = false; }
        }

        // n frames of 1/60 s (no real waiting).
        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Tick(1f / 60f); }

        // As many 1/60 s frames as cover s seconds.
        public static void RunSeconds(float s) { RunFrames((int)Math.Ceiling(s * 60f - 1e-3)); }

        // Destroys every object (OnDisable/OnDestroy sent) and resets time, level name, a quit and pending work. Scenes are kept.
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && ReferenceEquals(go.transform.parentT, null)) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); routines.Clear(); invokes.Clear();
            pendingDestroy.Clear(); pendingLoads.Clear();
            ticking = building = false;
            buildList = null;
            Time.timeD = Time.realD = 0;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            Application.loadedLevelName = "";
            Application.quitRequested = false;
        }

        static void EachScript(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && mb.enabledFlag && !mb.IsDead && mb.go.activeInHierarchy) Call(mb, message);
        }

        static void Purge()
        {
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.IsDead);
        }

        // ================= scenes =================

        // Runs a scene builder: no Awake while it runs; then editor fields filled, then Awake + OnEnable for the new scripts.
        public static void BuildScene(Action builder)
        {
            if (building) { builder(); return; }
            building = true;
            buildList = new List<MonoBehaviour>();
            try
            {
                builder();
                // Placeholders' own scripts are filled too (the list grows), but not a script inside one of its own type.
                for (int i = 0; i < buildList.Count; i++)
                    if (!buildList[i].IsDead && !InsideSameType(buildList[i])) FillEditorFields(buildList[i]);
            }
            finally { building = false; buildList = null; }
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.awoken && !mb.IsDead && mb.go.activeInHierarchy) AwakeAndEnable(mb);
        }

        static bool InsideSameType(MonoBehaviour mb)
        {
            for (Transform t = mb.transform.parentT; !ReferenceEquals(t, null); t = t.parentT)
                if (t.go.GetComponent(mb.GetType()) != null) return true;
            return false;
        }

        // Fills a script's empty editor-wired fields (public or [SerializeField], not [HideInInspector]) of a UnityEngine.Object
        // type: a blank child GameObject named after the field carrying the field's type; arrays and Lists of them get empty ones.
        public static void FillEditorFields(Component c)
        {
            for (Type t = c.GetType(); IsUserType(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(All))
                {
                    if (f.IsLiteral || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || HasAttr(f, "HideInInspector")) continue;
                    if (!f.IsPublic && !HasAttr(f, "SerializeField")) continue;
                    if (f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    object v = null;
                    if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                        v = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(ft.GetGenericArguments()[0]))
                        v = Activator.CreateInstance(ft);
                    else if (typeof(Object).IsAssignableFrom(ft) && !ft.IsAbstract)
                    {
                        if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
                        {
                            // Unity leaves an unassigned reference field null, giving only
                            // serialized arrays and Lists empty values; here a blank child object
                            // named after the field, carrying the field's type, is put in and
                            // joins the scene under the script's object.
                            GameObject g = new GameObject(f.Name);
                            g.transform.SetParentRaw(c.transform);
                            v = ft == typeof(GameObject) ? g : ft == typeof(Transform) ? (object)g.transform : g.AddComponent(ft);
                        }
                        else if (ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        {
                            Object o = (Object)Activator.CreateInstance(ft, true);
                            o.name = f.Name;
                            v = o;
                        }
                    }
                    if (v != null) f.SetValue(c, v);
                }
        }

        internal static void RequestLoad(string name, AsyncOperation op)
        {
            if (op == null && !ticking) LoadNow(name, null);
            else pendingLoads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
        }

        static void LoadNow(string name, AsyncOperation op)
        {
            Action builder;
            if (!Scenes.TryGetValue(name, out builder))
                Console.Error.WriteLine("Level '" + name + "' couldn't be loaded: not in Engine.Scenes");
            else
            {
                foreach (GameObject go in objects.ToArray())
                    if (!go.destroyed && ReferenceEquals(go.transform.parentT, null) && !Kept(go)) DestroyNow(go);
                Application.loadedLevelName = name;
                BuildScene(builder);
                Purge();
            }
            if (op != null) op.isDone = true;
        }

        static bool Kept(GameObject go)
        {
            if (go.keepOnLoad) return true;
            foreach (Transform c in go.transform.children) if (Kept(c.go)) return true;
            return false;
        }

        // ================= lifecycle =================

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (building) buildList.Add(mb);
        }

        // After AddComponent: Awake + OnEnable now, unless a scene is being built or the object is inactive.
        internal static void Awaken(Component c)
        {
            if (c is MonoBehaviour mb && !building && c.go.activeInHierarchy) AwakeAndEnable(mb);
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabledFlag && !mb.IsDead && mb.go.activeInHierarchy) Call(mb, "OnEnable");
        }

        // An object (and the children that follow it) became active or inactive in the hierarchy.
        internal static void ActivationChanged(GameObject root, bool on)
        {
            List<GameObject> list = new List<GameObject>();
            Subtree(root, true, list);
            foreach (GameObject go in list)
            {
                if (go.destroyed || go.activeInHierarchy != on) continue;
                foreach (Component c in go.comps.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.IsDead) continue;
                    if (on)
                    {
                        if (!mb.awoken) { if (!building) AwakeAndEnable(mb); }
                        else if (mb.enabledFlag) Call(mb, "OnEnable");
                    }
                    else
                    {
                        if (mb.awoken && mb.enabledFlag) Call(mb, "OnDisable");
                        StopRoutines(mb, r => true);
                    }
                }
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.awoken || mb.IsDead || !mb.go.activeInHierarchy) return;
            Call(mb, mb.enabledFlag ? "OnEnable" : "OnDisable");
        }

        static void Subtree(GameObject go, bool onlyActiveSelf, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform c in go.transform.children.ToArray())
                if (!onlyActiveSelf || c.go.activeFlag) Subtree(c.go, onlyActiveSelf, list);
        }

        // ================= destroy =================

        internal static void DestroyLater(Object obj)
        {
            if (obj && !pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<GameObject> list = new List<GameObject>();
                Subtree(go, false, list);
                bool[] wasActive = list.ConvertAll(g => g.activeInHierarchy).ToArray();
                for (int i = 0; i < list.Count; i++)
                    if (wasActive[i])
                        foreach (Component c in list[i].comps.ToArray())
                            if (c is MonoBehaviour mb && mb.awoken && mb.enabledFlag && !mb.destroyed) Call(mb, "OnDisable");
                foreach (GameObject g in list)
                    foreach (Component c in g.comps.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
                foreach (GameObject g in list)
                {
                    g.destroyed = true;
                    foreach (Component c in g.comps) c.destroyed = true;
                }
                go.transform.SetParentRaw(null);
                return;
            }
            Component comp = obj as Component;
            if (comp is Transform) { Console.Error.WriteLine("Destroying a Transform is not allowed (" + comp.name + ")"); return; }
            if (comp != null)
            {
                if (comp is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabledFlag && mb.go.activeInHierarchy) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
                comp.destroyed = true;
                comp.go.comps.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        // ================= Instantiate =================

        internal static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original is Component oc ? oc.gameObject : null);
            if (src == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> pairs = new List<Component>();
            GameObject root = CopyTree(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            for (int i = 0; i < pairs.Count; i += 2) CopyFields(pairs[i], pairs[i + 1], map);
            root.transform.position = placed ? position : src.transform.position;
            root.transform.rotation = placed ? rotation : src.transform.rotation;
            if (root.activeFlag) ActivationChanged(root, true);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, GameObject parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject g = new GameObject(src.name);
            g.tag = src.tag;
            g.layer = src.layer;
            g.activeFlag = src.activeFlag;
            g.transform.CopyLocal(src.transform);
            if (parent != null) g.transform.SetParentRaw(parent.transform);
            map[src] = g;
            map[src.transform] = g.transform;
            foreach (Component c in src.comps.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)d).enabledFlag = b.enabledFlag;
                g.Attach(d);
                map[c] = d;
                pairs.Add(c);
                pairs.Add(d);
            }
            foreach (Transform ch in src.transform.children.ToArray())
                if (!ch.go.destroyed) CopyTree(ch.go, g, map, pairs);
            return g;
        }

        // Field values copied by reflection: the game's public/[SerializeField] fields, every field of the stand-ins;
        // references into the copied hierarchy point at the copies; arrays and Lists are copied.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); IsUserType(t); t = t.BaseType)
            {
                bool stub = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(All))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!stub && !f.IsPublic && !HasAttr(f, "SerializeField")) continue;
                    object v = f.GetValue(src);
                    bool plainRef = v != null && !(v is Object) && !(v is string) && !(v is Array) && !IsList(v) && !f.FieldType.IsValueType;
                    // A field holding a plain class instance keeps the copy's own initializer
                    // value when it has one, else shares the original's object; Unity instead
                    // copies the contents of a [Serializable] class into the clone.
                    if (plainRef && f.GetValue(dst) != null) continue;
                    f.SetValue(dst, Remap(v, map));
                }
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array copy = (Array)a.Clone();
                if (typeof(Object).IsAssignableFrom(a.GetType().GetElementType()) && a.Rank == 1)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (IsList(v))
            {
                IList n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in (IList)v) n.Add(Remap(item, map));
                return n;
            }
            return v;
        }

        static bool IsList(object v) { return v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>); }

        // Classes below the engine's own bases (their fields are scripts' / stand-ins' fields).
        static bool IsUserType(Type t)
        {
            return t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object);
        }

        static bool HasAttr(FieldInfo f, string name)
        {
            foreach (CustomAttributeData a in f.CustomAttributes)
                if (a.AttributeType.Name == name || a.AttributeType.Name == name + "Attribute") return true;
            return false;
        }

        // ================= messages =================

        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        // Methods of that name (any access level, inherited) with at most one parameter.
        static MethodInfo[] Methods(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo[] found;
            if (methodCache.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; IsUserType(t); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(All))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
                        && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
                        list.Add(m);
            return methodCache[key] = list.ToArray();
        }

        // The method SendMessage / StartCoroutine(string, value) calls: one taking the value, else one without parameters.
        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            MethodInfo[] ms = Methods(type, name);
            foreach (MethodInfo m in ms)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (value != null && ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value)) return m;
            }
            foreach (MethodInfo m in ms) if (m.GetParameters().Length == 0) return m;
            foreach (MethodInfo m in ms) if (value == null && !m.GetParameters()[0].ParameterType.IsValueType) return m;
            return ms.Length > 0 && value == null ? ms[0] : null;
        }

        static void Call(MonoBehaviour mb, string message)
        {
            foreach (MethodInfo m in Methods(mb.GetType(), message))
                if (m.GetParameters().Length == 0) { Invoke(mb, m, null, message); return; }
        }

        // Calls name on every script of the object; true when one had it.
        internal static bool Send(GameObject go, string name, object value)
        {
            bool got = false;
            foreach (Component c in go.comps.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.IsDead) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value);
                if (m == null) continue;
                got = true;
                object[] args = null;
                if (m.GetParameters().Length == 1)
                {
                    Type pt = m.GetParameters()[0].ParameterType;
                    args = new object[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
                }
                Invoke(mb, m, args, name);
            }
            return got;
        }

        // Exceptions in scripts are reported and the frame goes on, as in Unity. A returned IEnumerator runs as a coroutine.
        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args, string what)
        {
            object r;
            try { r = m.Invoke(mb, args); }
            catch (TargetInvocationException ex) { Report(ex.InnerException, mb, what); return; }
            catch (ArgumentException ex) { Report(ex, mb, what); return; }
            IEnumerator e = r as IEnumerator;
            if (e != null) StartRoutine(mb, e, null);
        }

        internal static void Report(Exception e, Object context, string what)
        {
            Console.Error.WriteLine(e.GetType().Name + " in " + context.GetType().Name + "." + what + " (" + context.name + "): " + e.Message
                + Environment.NewLine + e.StackTrace);
        }

        internal static Type FindComponentType(string name)
        {
            Type found;
            if (typeCache.TryGetValue(name, out found) && found != null) return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == name && !t.IsAbstract && typeof(Component).IsAssignableFrom(t)) return typeCache[name] = t;
            }
            return null;
        }

        // ================= coroutines =================

        internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator e, string name)
        {
            if (e == null) return null;
            if (mb.IsDead || !mb.go.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            CoroutineRun r = new CoroutineRun { owner = mb, name = name, root = e };
            r.stack.Push(e);
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static void StopRoutines(MonoBehaviour mb, Predicate<CoroutineRun> which)
        {
            foreach (CoroutineRun r in routines)
                if (ReferenceEquals(r.owner, mb) && which(r)) r.handle.done = true;
        }

        static void StepRoutines(bool endOfFrame)
        {
            foreach (CoroutineRun r in routines.ToArray())
            {
                if (r.handle.done) continue;
                if (r.owner.IsDead || !r.owner.go.activeInHierarchy) { r.handle.done = true; continue; }
                if (endOfFrame)
                {
                    if (r.waitEndOfFrame) Step(r);
                    continue;
                }
                if (r.waitEndOfFrame || r.lastFrame == Time.frameCount || Time.timeD + Eps < r.waitUntil) continue;
                Coroutine c = r.waitFor as Coroutine;
                AsyncOperation op = r.waitFor as AsyncOperation;
                if ((c != null && !c.done) || (op != null && !op.isDone)) continue;
                Step(r);
            }
            routines.RemoveAll(r => r.handle.done);
        }

        static void Step(CoroutineRun r)
        {
            r.lastFrame = Time.frameCount;
            r.waitUntil = double.NegativeInfinity;
            r.waitFor = null;
            r.waitEndOfFrame = false;
            while (!r.handle.done)
            {
                IEnumerator top = r.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception ex) { Report(ex, r.owner, r.name ?? "coroutine"); r.handle.done = true; return; }
                if (r.handle.done) return;
                if (!moved)
                {
                    r.stack.Pop();
                    if (r.stack.Count == 0) r.handle.done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) r.waitUntil = Time.timeD + w.seconds;
                else if (y is WaitForEndOfFrame) r.waitEndOfFrame = true;
                else if (y is Coroutine || y is AsyncOperation) r.waitFor = y;
                return;
            }
        }

        // ================= invokes =================

        internal sealed class InvokeEntry
        {
            internal MonoBehaviour owner;
            internal string name;
            internal double due;
            internal float rate;
            internal bool dead;
        }

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            invokes.Add(new InvokeEntry { owner = mb, name = name, due = Time.timeD + time, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            foreach (InvokeEntry e in invokes)
                if (ReferenceEquals(e.owner, mb) && e.name == name) e.dead = true;
            invokes.RemoveAll(e => e.dead);
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.dead) continue;
                if (e.owner.IsDead) { e.dead = true; continue; }
                if (Time.timeD + Eps < e.due) continue;
                if (e.rate > 0f) e.due += e.rate; else e.dead = true;
                MethodInfo m = null;
                foreach (MethodInfo x in Methods(e.owner.GetType(), e.name)) if (x.GetParameters().Length == 0) { m = x; break; }
                if (m == null) Console.Error.WriteLine("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
                else Invoke(e.owner, m, null, e.name);
            }
            invokes.RemoveAll(e => e.dead);
        }
    }
}

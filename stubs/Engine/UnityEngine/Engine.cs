// Stand-in for Unity's player loop: the simulated clock, message methods found by reflection,
// coroutines, Invoke, Destroy at the end of the frame, scene loading and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Unlike in Unity, nothing happens between calls: time moves only when Step or Run is called,
    /// and by exactly the step given, so the caller decides every frame's length.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static int building;

        /// <summary>Exceptions thrown by scripts' message methods: logged, and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        internal class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        /// <summary>Clears every object, routine and registration: a fresh engine for a test.</summary>
        public static void Reset()
        {
            Live.Clear(); Routines.Clear(); Invokes.Clear(); destroyQueue.Clear(); Errors.Clear();
            SceneManager.Reset(); Time.Reset();
            Input.Reset(); Physics.Reset();
        }

        /// <summary>Builds objects as a scene load does: Awake and OnEnable run once all are made, with their fields set.</summary>
        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0)
                foreach (var g in Live.ToArray()) if (!g.asset && g.activeInHierarchy) Activate(g);
        }

        /// <summary>Advances the clock by one frame and runs it, in Unity's order.</summary>
        public static void Step(float seconds = 1 / 30f)
        {
            Time.Advance(seconds);
            Input.NextFrame();
            foreach (var b in Behaviours()) if (b.isActiveAndEnabled && !b.started) { b.started = true; Send(b, "Start"); }
            // FixedUpdate and Physics.Step run exactly once per frame, whatever the step length;
            // Unity runs them zero or more times per frame, once for every fixedDeltaTime seconds
            // that have passed.
            foreach (var b in Behaviours()) if (b.isActiveAndEnabled) Send(b, "FixedUpdate");
            Physics.Step();
            Resume(r => r.waitingOn is WaitForFixedUpdate);
            foreach (var b in Behaviours()) if (b.isActiveAndEnabled && b.started) Send(b, "Update");
            Resume(r => r.waitingOn switch
            {
                WaitForEndOfFrame or WaitForFixedUpdate => false,
                WaitForSeconds => Time.time >= r.waitUntil - 1e-5f,
                YieldInstruction y => !y.keepWaiting,
                _ => true,
            });
            foreach (var inv in Invokes.Where(i => Time.time >= i.at - 1e-5f).ToArray())
            {
                if (inv.repeat > 0) inv.at += inv.repeat; else Invokes.Remove(inv);
                if (inv.owner && inv.owner.gameObject.activeInHierarchy) Call(inv.owner, inv.method, null);
            }
            foreach (var b in Behaviours()) if (b.isActiveAndEnabled && b.started) Send(b, "LateUpdate");
            Resume(r => r.waitingOn is WaitForEndOfFrame);
            foreach (var d in destroyQueue.Where(d => Time.time >= d.at - 1e-5f).ToArray()) { destroyQueue.Remove(d); DestroyNow(d.obj); }
            SceneManager.LoadPending();
        }

        /// <summary>Runs frames until the given seconds of game time have passed.</summary>
        public static void Run(float seconds, float frame = 1 / 30f)
        {
            for (float t = 0; t < seconds - 1e-5f; t += frame) Step(frame);
        }

        static MonoBehaviour[] Behaviours() =>
            Live.Where(g => !g.asset && g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.awoken).ToArray();

        internal static void Wake(Component c)
        {
            if (building > 0 || c.go.asset || c.destroyed) return;
            if (!c.awoken) { c.awoken = true; Deserialize(c); Send(c, "Awake"); }
            if ((!(c is Behaviour b) || b.enabled) && !c.enabledCalled && c.go.activeInHierarchy) { c.enabledCalled = true; Send(c, "OnEnable"); c.Enabled(); }
        }
        /// <summary>As Unity's serializer leaves them: no inspector field of a script is null (arrays and lists empty, strings "", [Serializable] classes made).</summary>
        static void Deserialize(Component c)
        {
            for (var t = c.GetType(); t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) || f.Attributes.HasFlag(FieldAttributes.NotSerialized) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (ft.IsClass && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(ft));
                }
        }
        internal static void Disable(Component c)
        {
            if (!c.enabledCalled) return;
            c.enabledCalled = false;
            Send(c, "OnDisable");
            c.Disabled();
        }
        internal static void Activate(GameObject g)
        {
            if (building > 0 || g.asset) return;
            foreach (var c in g.components.ToArray()) Wake(c);
            foreach (Transform t in g.transform) if (t.gameObject.activeSelf) Activate(t.gameObject);
        }
        internal static void Deactivate(GameObject g)
        {
            foreach (var c in g.components.ToArray()) Disable(c);
            Routines.RemoveAll(r => r.owner.go == g);
            foreach (Transform t in g.transform) Deactivate(t.gameObject);
        }

        internal static void Destroy(Object o, float t)
        {
            if (o is null) return;
            destroyQueue.Add((o, Time.time + t));
        }
        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is Transform tr) o = tr.gameObject;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform) DestroyNow(child.gameObject);
                foreach (var c in g.components.Skip(1).ToArray()) DestroyNow(c);
                g.transform.destroyed = true;
                g.transform.parent?.children.Remove(g.transform);
                Live.Remove(g);
            }
            else if (o is Component c)
            {
                if (c.go.activeInHierarchy) Disable(c);
                if (c.awoken) Send(c, "OnDestroy");
                c.go.components.Remove(c);
                Routines.RemoveAll(r => r.owner == c);
                Invokes.RemoveAll(i => i.owner == c);
            }
            o.destroyed = true;
        }

        /// <summary>Unloads the scene: every object not kept with DontDestroyOnLoad goes, then the next scene is built.</summary>
        internal static void Unload()
        {
            foreach (var g in Live.Where(g => g.transform.parent == null && !g.keep && !g.asset).ToArray()) DestroyNow(g);
            destroyQueue.Clear();
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo Find(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var m)) return m;
            for (var k = t; m == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
                m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(t, name)] = m;
        }
        static void Send(Component c, string name) { if (c is MonoBehaviour) Call(c, name, null); }

        /// <summary>Calls a script's method by name, as Unity's messages do; an exception is logged and kept in Errors.</summary>
        public static object Call(Component c, string name, object arg, bool rethrow = false)
        {
            var m = Find(c.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) when (!rethrow)
            {
                Errors.Add(e.InnerException);
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Coroutine { owner = owner, root = routine };
            r.stack.Push(routine);
            Routines.Add(r);
            Advance(r);
            return r;
        }
        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (var r in Routines.ToArray())
                if (Routines.Contains(r) && ready(r)) Advance(r);
        }
        static void Advance(Coroutine r)
        {
            while (r.stack.Count > 0)
            {
                var e = r.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Errors.Add(ex); Debug.LogException(ex); more = false; r.stack.Clear(); break; }
                if (!Routines.Contains(r)) return;
                if (!more) { r.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                r.waitingOn = y;
                if (y is WaitForSeconds s) r.waitUntil = Time.time + s.seconds;
                if (y is Coroutine c && c.done) continue;
                return;
            }
            r.done = true;
            Routines.Remove(r);
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            // An Object that is neither a GameObject nor a Component comes back as the same
            // instance, whereas Unity returns a new copy, for example of a ScriptableObject or a
            // material.
            if (srcGo == null) return original;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(srcGo, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            if (copy.activeInHierarchy) Activate(copy);
            return original is GameObject ? copy : map[original];
        }
        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name + (map.Count == 0 ? "(Clone)" : "")) { tag = src.tag, layer = src.layer };
            g.activeSelf_ = src.activeSelf_;
            if (src.transform is RectTransform) g.AddComponent(typeof(RectTransform));
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (var c in src.components.Skip(1))
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.go = g; g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform)
            {
                var cg = CopyTree(child.gameObject, map);
                cg.transform.SetParent(g.transform, false);
            }
            return g;
        }
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Attributes.HasFlag(FieldAttributes.NotSerialized) || f.IsInitOnly && t.Assembly == typeof(Engine).Assembly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null && t.Assembly != typeof(Engine).Assembly) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }
        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(CopyValue(arr.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType:
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) list.Add(CopyValue(x, map));
                    return list;
                default: return v;
            }
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Equals the simulated time; in Unity it is real wall-clock time since startup and keeps
        /// counting while the game is paused.
        /// </summary>
        public static float realtimeSinceStartup => time;
        internal static void Advance(float dt) { deltaTime = dt; time += deltaTime; }
        internal static void Reset() { time = 0; deltaTime = 0; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public static class Debug
    {
        /// <summary>What the scripts logged, newest last.</summary>
        public static readonly List<string> Logs = new List<string>();
        /// <summary>
        /// Log only appends to Logs and prints nothing, while Unity writes every message to its
        /// console; here only errors and exceptions also reach stderr.
        /// </summary>
        public static void Log(object message) { Logs.Add(message?.ToString()); }
        public static void LogWarning(object message) => Log(message);
        public static void LogError(object message) { Log(message); Console.Error.WriteLine("error: " + message); }
        public static void LogException(Exception e) { Log(e); Console.Error.WriteLine("exception: " + e.GetType().Name + ": " + e.Message); }
        /// <summary>
        /// DrawLine and DrawRay do nothing here, whereas Unity draws these lines in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
    }
}

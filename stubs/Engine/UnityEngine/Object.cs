// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each GameObject with its own component list and the Transform it gets on construction,
    /// and hands lifecycle, cloning, destruction, coroutines and invokes to Engine, whose lists the
    /// MonoBehaviour methods edit directly. A destroyed flag makes an object compare equal to null.
    /// </summary>
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        internal bool destroyed;
        public virtual string name { get; set; }
        public int GetInstanceID() => id;

        public static implicit operator bool(Object o) => !IsNull(o);
        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
        public override int GetHashCode() => id;
        /// <summary>
        /// This gives the bare name, where Unity's ToString appends the type in parentheses, as in
        /// "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object o, float t = 0) => Engine.Destroy(o, t);
        /// <summary>
        /// This marks the root of the object's hierarchy to be kept, whereas Unity only honours
        /// root objects and only warns for a child.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, parent, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, null, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Engine.Clone(original, parent, position, rotation);
        public static Object Instantiate(Object original) => Engine.Clone(original, null, null, null);
        public static Object Instantiate(Object original, Transform parent) => Engine.Clone(original, parent, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, null, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static Object[] FindObjectsOfType(Type type) =>
            Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf_ = true, keep, asset;
        /// <summary>
        /// Any string is accepted here, and CompareTag just compares strings; Unity throws when
        /// setting a tag that is not defined and logs an error from CompareTag.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer;
        public Transform transform { get; internal set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Live.Add(this);
            foreach (var t in types) AddComponent(t);
        }

        public bool activeSelf => activeSelf_;
        public bool activeInHierarchy => activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (value == activeSelf_) return;
            bool was = activeInHierarchy;
            activeSelf_ = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            else if (was && !activeInHierarchy) Engine.Deactivate(this);
        }
        public bool CompareTag(string t) => tag == t;

        void Attach(Component c) { c.go = this; components.Add(c); }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            if (t == typeof(RectTransform) || typeof(EventSystems.UIBehaviour).IsAssignableFrom(t)) RectTransform.Replace(this);
            if (t == typeof(RectTransform)) return transform;
            var c = (Component)Activator.CreateInstance(t);
            Attach(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type t) => components.FirstOrDefault(t.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            void Walk(GameObject g) { if (!includeInactive && !g.activeInHierarchy) return; list.AddRange(g.components.OfType<T>()); foreach (Transform c in g.transform) Walk(c.gameObject); }
            Walk(this);
            return list.ToArray();
        }
        /// <summary>
        /// The walk also checks inactive ancestors, while Unity's GetComponentInParent skips
        /// inactive objects by default.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default;
        }


        /// <summary>Active objects only, by name or by a "Parent/Child" path ("/Root/Child" from a root).</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (var g in Engine.Live.Where(g => g.name == parts[0] && (!name.StartsWith("/") || g.transform.parent == null)).ToArray())
                {
                    var t = g.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.Live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }


    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started, enabledCalled;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }
        public bool CompareTag(string t) => go.tag == t;
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type t) => go.GetComponent(t);
        public Component GetComponent(string t) => go.GetComponent(t);
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        /// <summary>Engine hooks for built-in components (an AudioSource plays on awake): enabled and active, or no longer.</summary>
        internal virtual void Enabled() { }
        internal virtual void Disabled() { }
    }

    public class Behaviour : Component
    {
        bool enabled_ = true;
        public bool enabled
        {
            get => enabled_;
            set
            {
                if (enabled_ == value) return;
                enabled_ = value;
                if (go == null || !awoken || !go.activeInHierarchy) return;
                if (value) Engine.Wake(this); else Engine.Disable(this);
            }
        }
        public bool isActiveAndEnabled => enabled && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string method, object value = null)
        {
            var r = Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, method, value, true));
            r.method = method;
            return r;
        }
        public void StopCoroutine(IEnumerator routine) => Engine.Routines.RemoveAll(r => r.owner == this && r.root == routine);
        public void StopCoroutine(Coroutine routine) => Engine.Routines.Remove(routine);
        public void StopCoroutine(string method) => Engine.Routines.RemoveAll(r => r.owner == this && r.method == method);
        public void StopAllCoroutines() => Engine.Routines.RemoveAll(r => r.owner == this);

        public void Invoke(string method, float time) => Engine.Invokes.Add(new Engine.Invocation { owner = this, method = method, at = Time.time + time, repeat = -1 });
        public void InvokeRepeating(string method, float time, float repeat) => Engine.Invokes.Add(new Engine.Invocation { owner = this, method = method, at = Time.time + time, repeat = repeat });
        public void CancelInvoke() => Engine.Invokes.RemoveAll(i => i.owner == this);
        public void CancelInvoke(string method) => Engine.Invokes.RemoveAll(i => i.owner == this && i.method == method);
        public bool IsInvoking(string method) => Engine.Invokes.Any(i => i.owner == this && i.method == method);
        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float waitUntil;
        internal bool done;
        internal override bool keepWaiting => !done;
    }

    public class YieldInstruction { internal virtual bool keepWaiting => false; }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class PropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float a, float b) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
    /// <summary>
    /// The argument is dropped and AddComponent never reads this attribute, so the required
    /// components are not added, unlike Unity; DisallowMultipleComponent is likewise not enforced.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
}

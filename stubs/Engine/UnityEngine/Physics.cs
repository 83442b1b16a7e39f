// Stand-in for Unity's physics: box colliders by their world bounds, Physics.Raycast, LayerMask and trigger messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        internal bool live => !destroyed && enabled && !go.asset && go.activeInHierarchy;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>World bounds: position plus center scaled by lossyScale, size scaled by lossyScale (rotation ignored).</summary>
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale, z = Vector3.Scale(size, s);
                return new Bounds(transform.position + Vector3.Scale(center, s), new Vector3(Mathf.Abs(z.x), Mathf.Abs(z.y), Mathf.Abs(z.z)));
            }
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        /// <summary>
        /// distance is internal here and the struct has no normal or transform, whereas Unity's
        /// RaycastHit exposes distance, normal and transform publicly.
        /// </summary>
        internal float distance;
    }

    public struct LayerMask
    {
        int mask;
        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int m) => new LayerMask { mask = m };
    }

    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        /// <summary>The nearest live collider whose world bounds the ray enters within maxDistance, on a layer in layerMask.
        /// A collider that contains the ray's origin is not hit, as in Unity.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            bool found = false;
            foreach (var c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                var b = c.bounds;
                if (b.Contains(ray.origin) || !b.IntersectRay(ray, out float d) || d > maxDistance) continue;
                if (found && d >= hitInfo.distance) continue;
                hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(d), distance = d };
                found = true;
            }
            return found;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);

        static Collider[] Colliders() => Engine.Live.SelectMany(g => g.components).OfType<Collider>().Where(c => c.live).ToArray();

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Called by Engine.Step after FixedUpdate: OnTriggerEnter/Stay/Exit for overlapping pairs where one is a trigger.</summary>
        internal static void Step()
        {
            var all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Any pair with a trigger counts here, tested by world bounds and with no
                    // Rigidbody needed, whereas Unity sends trigger messages only when at least
                    // one of the two has a Rigidbody.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.bounds.Intersects(b.bounds))
                        now.Add((a, b));
                }
            foreach (var p in now) Send(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in touching) if (!now.Contains(p) && p.Item1.live && p.Item2.live) Send(p, "OnTriggerExit");
            touching = now;
        }
        static void Send((Collider a, Collider b) p, string message)
        {
            foreach (var s in p.a.gameObject.GetComponents<MonoBehaviour>()) if (p.a.live && p.b.live) Engine.Call(s, message, p.b);
            foreach (var s in p.b.gameObject.GetComponents<MonoBehaviour>()) if (p.a.live && p.b.live) Engine.Call(s, message, p.a);
        }

        internal static void Reset() => touching.Clear();
    }
}

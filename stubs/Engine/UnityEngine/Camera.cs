// Stand-in for Unity's Camera: plain projection geometry from the transform, Screen.width/height and the lens settings.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public RenderTexture targetTexture;
        const float near = 0.3f;
        /// <summary>Lens settings, as the scene sets them (Unity's defaults).</summary>
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;

        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main =>
            Engine.Live.Where(g => !g.asset && g.activeInHierarchy && g.tag == "MainCamera")
                       .SelectMany(g => g.components).OfType<Camera>().FirstOrDefault(c => c.enabled);

        float aspect => (float)Screen.width / Screen.height;
        // Half height and half width of the view at distance d in front of the camera.
        float HalfHeight(float d) => orthographic ? orthographicSize : d * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float h = HalfHeight(v.z), w = h * aspect;
            return transform.position + transform.rotation * new Vector3((v.x * 2 - 1) * w, (v.y * 2 - 1) * h, v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(l.z), w = h * aspect;
            return new Vector3(l.x / w * 0.5f + 0.5f, l.y / h * 0.5f + 0.5f, l.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
        public Ray ScreenPointToRay(Vector3 s)
        {
            Vector3 o = ScreenToWorldPoint(new Vector3(s.x, s.y, near));
            return new Ray(o, orthographic ? transform.forward : o - transform.position);
        }
    }
}

// Stands in for the engine's physics queries: a ray cast against the enabled box colliders of the active objects.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest box collider the ray enters or starts in.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                float d;
                if (box.enabled && Hit(box, ray, out d) && (hitInfo.collider == null || d < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = box, distance = d };
            }
            return hitInfo.collider != null;
        }

        /// <summary>Slab test in the box's local space; the ray's parameter is the same there.</summary>
        static bool Hit(BoxCollider box, Ray ray, out float distance)
        {
            var t = box.transform;
            Vector3 o = t.InverseTransformPoint(ray.origin), d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 lo = box.center - box.size * 0.5f, hi = box.center + box.size * 0.5f;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, los = { lo.x, lo.y, lo.z }, his = { hi.x, hi.y, hi.z };
            float near = 0f, far = float.MaxValue;
            distance = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1E-9f)
                {
                    if (os[i] < los[i] || os[i] > his[i]) return false;
                    continue;
                }
                float a = (los[i] - os[i]) / ds[i], b = (his[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
                if (near > far) return false;
            }
            distance = near;
            return true;
        }
    }
}

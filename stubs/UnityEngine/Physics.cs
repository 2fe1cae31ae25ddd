// A stand-in for the Unity engine's physics: boxes laid axis-aligned at their object's position,
// `center`, and `size` times `localScale`. Bodies are moved by the host, not by forces.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        Vector3 Middle => transform.position + center;
        Vector3 Half => new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) * 0.5f;
        internal float Top => Middle.y + Half.y;

        internal bool Holds(Vector3 p) =>
            Math.Abs(p.x - Middle.x) <= Half.x && Math.Abs(p.y - Middle.y) <= Half.y && Math.Abs(p.z - Middle.z) <= Half.z;

        internal bool Overlaps(BoxCollider o) =>
            Math.Abs(Middle.x - o.Middle.x) < Half.x + o.Half.x && Math.Abs(Middle.y - o.Middle.y) < Half.y + o.Half.y && Math.Abs(Middle.z - o.Middle.z) < Half.z + o.Half.z;

        // Where a ray enters the box (slab method), or NaN when it misses.
        internal float Enter(Vector3 origin, Vector3 dir)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z }, c = { Middle.x, Middle.y, Middle.z }, h = { Half.x, Half.y, Half.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (Math.Abs(o[i] - c[i]) > h[i]) return float.NaN;
                    continue;
                }
                float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.NaN;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;

        // The highest box outside the wheel's own vehicle that holds the point radius below the wheel.
        public bool GetGroundHit(out WheelHit hit)
        {
            var p = transform.position - new Vector3(0, radius, 0);
            hit = new WheelHit
            {
                collider = Engine.Boxes().Where(b => b.transform.root != transform.root && b.Holds(p)).OrderByDescending(b => b.Top).FirstOrDefault()
            };
            return hit.collider != null;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public bool isKinematic;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        // The nearest box that the ray enters within maxDistance; a box that holds the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            var dir = direction * (1 / direction.magnitude);
            hitInfo = new RaycastHit
            {
                collider = Engine.Boxes().Where(b => !b.Holds(origin) && b.Enter(origin, dir) <= maxDistance).OrderBy(b => b.Enter(origin, dir)).FirstOrDefault()
            };
            return hitInfo.collider != null;
        }
    }
}

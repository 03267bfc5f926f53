// Stand-in for the Unity engine's physics queries: colliders as boxes in the world and
// Physics.Raycast against the world-space bounds of the active, enabled colliders. No bodies move.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        [field: SerializeField] public bool isTrigger { get; set; }

        /// <summary>The collider's box in its own space.</summary>
        internal virtual Bounds LocalBox { get { return new Bounds(); } }

        /// <summary>The world-space box around the collider; empty while it is disabled or inactive.</summary>
        public Bounds bounds
        {
            get
            {
                if (!m_Enabled || !gameObject.activeInHierarchy)
                {
                    return new Bounds();
                }
                return Renderer.TransformBounds(LocalBox, transform.localToWorldMatrix);
            }
        }
    }

    public class BoxCollider : Collider
    {
        [field: SerializeField] public Vector3 center { get; set; }
        [field: SerializeField] public Vector3 size { get; set; } = Vector3.one;

        internal override Bounds LocalBox { get { return new Bounds(center, size); } }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
    }

    public struct PhysicsScene
    {
    }

    public struct ModifiableContactPair
    {
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        /// <summary>
        /// The nearest collider box (triggers too, as by default) on the layers of layerMask that
        /// the ray enters within maxDistance; a box the ray starts inside is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero)
            {
                return false;
            }
            float best = maxDistance;
            bool found = false;
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
            {
                Collider c = (Collider)o;
                if (!c.enabled || ((1 << c.gameObject.layer) & layerMask) == 0)
                {
                    continue;
                }
                float enter;
                Vector3 normal;
                if (RayBox(origin, dir, c.bounds, out enter, out normal) && enter <= best)
                {
                    best = enter;
                    found = true;
                    hitInfo.collider = c;
                    hitInfo.distance = enter;
                    hitInfo.point = origin + dir * enter;
                    hitInfo.normal = normal;
                }
            }
            return found;
        }

        /// <summary>Slab test: the distance where the ray enters the box, and the face it enters by.</summary>
        static bool RayBox(Vector3 o, Vector3 d, Bounds b, out float enter, out Vector3 normal)
        {
            Vector3 min = b.min, max = b.max;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            enter = 0f;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                float s = -1f;
                if (t1 > t2)
                {
                    float tmp = t1; t1 = t2; t2 = tmp;
                    s = 1f;
                }
                if (t1 > tMin)
                {
                    tMin = t1;
                    axis = i;
                    sign = s;
                }
                tMax = Math.Min(tMax, t2);
            }
            if (axis < 0 || tMin > tMax || tMin < 0f)
            {
                return false;
            }
            enter = tMin;
            normal[axis] = sign;
            return true;
        }
    }
}

namespace Unity.Collections
{
    public struct NativeArray<T> where T : struct
    {
    }
}

// Stand-in for the Unity engine: plain physics: colliders as boxes, raycasts against them, rigid bodies moved by velocity, forces and
// gravity each fixed step, trigger and collision messages when a body's collider starts or stops overlapping another (no contact response,
// except that a body's solid collider sunk into the top of a still solid collider rests on it: ground holds what stands on it).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

    /// <summary>Physics queries against the enabled colliders of active objects, and the step that moves rigid bodies.</summary>
    public sealed class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        static readonly HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        /// <summary>The nearest hit within maxDistance of a collider on a layer of layerMask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            bool any = false;
            foreach (Collider c in Colliders())
                if ((layerMask & 1 << c.gameObject.layer) != 0 && c.Raycast(ray, out RaycastHit h, maxDistance) && (!any || h.distance < hitInfo.distance))
                {
                    hitInfo = h;
                    any = true;
                }
            return any;
        }

        static List<Collider> Colliders()
        {
            return Lifecycle.FindAll(typeof(Collider)).ConvertAll(o => (Collider)o).FindAll(c => c.enabled);
        }

        /// <summary>One fixed step (one per frame, scaled time): bodies move; a body's collider that starts or stops overlapping another sends the messages.</summary>
        internal static void Step(float dt)
        {
            foreach (Object o in Lifecycle.FindAll(typeof(Rigidbody))) ((Rigidbody)o).Move(dt);
            List<Collider> all = Colliders();
            foreach (Collider c in all)
                foreach (Collider g in all)
                    if (!c.isTrigger && !g.isTrigger && g.attachedRigidbody == null && c.attachedRigidbody is Rigidbody b && !b.isKinematic)
                    {
                        c.WorldBox(out Vector3 cmin, out Vector3 cmax);
                        g.WorldBox(out Vector3 gmin, out Vector3 gmax);
                        if (Overlap(cmin, cmax, gmin, gmax) && (cmin.y + cmax.y) * 0.5f >= gmax.y)
                        {
                            b.transform.position += new Vector3(0f, gmax.y - cmin.y, 0f);
                            if (b.velocity.y < 0f) b.velocity = new Vector3(b.velocity.x, 0f, b.velocity.z);
                        }
                    }
            int n = all.Count;
            Rigidbody[] bodies = new Rigidbody[n];
            Vector3[] min = new Vector3[n], max = new Vector3[n];
            for (int i = 0; i < n; i++)
            {
                bodies[i] = all[i].attachedRigidbody;
                all[i].WorldBox(out min[i], out max[i]);
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    if (bodies[i] != null && bodies[j] != bodies[i] && (bodies[j] == null || j > i) && Overlap(min[i], max[i], min[j], max[j]))
                        now.Add(Pair(all[i], all[j]));
            foreach ((Collider, Collider) p in now)
                if (!s_Touching.Contains(p) && !s_Touching.Contains(Pair(p.Item2, p.Item1))) Tell(p, "Enter");
            foreach ((Collider, Collider) p in new List<(Collider, Collider)>(s_Touching))
                if (!now.Contains(p) && !now.Contains(Pair(p.Item2, p.Item1)) && p.Item1 != null && p.Item2 != null) Tell(p, "Exit");
            s_Touching.Clear();
            s_Touching.UnionWith(now);
        }

        static (Collider, Collider) Pair(Collider a, Collider b) { return (a, b); }

        static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
        {
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }

        static void Tell((Collider, Collider) p, string phase)
        {
            bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
            foreach (Collider[] side in new[] { new[] { p.Item1, p.Item2 }, new[] { p.Item2, p.Item1 } })
            {
                if (side[0] == null || side[0].gameObject == null) continue;
                object arg = trigger ? side[1] : (object)new Collision { collider = side[1], contacts = new[] { new ContactPoint { point = side[1].transform.position, normal = (side[0].transform.position - side[1].transform.position).normalized } } };
                side[0].gameObject.SendMessage((trigger ? "OnTrigger" : "OnCollision") + phase, arg, SendMessageOptions.DontRequireReceiver);
            }
        }

        internal static void ResetState()
        {
            gravity = new Vector3(0f, -9.81f, 0f);
            s_Touching.Clear();
        }
    }

    /// <summary>What a raycast hit.</summary>
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    /// <summary>A contact of a collision.</summary>
    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    /// <summary>Collision details passed to OnCollision* messages.</summary>
    public class Collision
    {
        public Collider collider { get; set; }
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
    }

    /// <summary>A rigid body: each fixed step its velocity takes the forces, gravity and drag, and moves its transform.</summary>
    public sealed class Rigidbody : Component
    {
        Vector3 m_Force, m_Acceleration;

        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        /// <summary>Force and Acceleration act over the next step; Impulse and VelocityChange change the velocity at once.</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force) m_Force += force;
            else if (mode == ForceMode.Acceleration) m_Acceleration += force;
            else if (mode == ForceMode.Impulse) velocity += force / mass;
            else velocity += force;
        }

        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { }
        public void WakeUp() { }

        internal void Move(float dt)
        {
            Vector3 a = m_Force / mass + m_Acceleration + (useGravity ? Physics.gravity : Vector3.zero);
            m_Force = m_Acceleration = Vector3.zero;
            if (isKinematic) return;
            Vector3 v = (velocity + a * dt) * Mathf.Clamp01(1f - drag * dt);
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
            velocity = v;
            transform.position += v * dt;
        }
    }

    /// <summary>Base of colliders: a box in its transform's space (center, size); a ray hits its faces.</summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Bounds bounds
        {
            get
            {
                WorldBox(out Vector3 min, out Vector3 max);
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        /// <summary>The body this collider moves with: on its object or a parent.</summary>
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        internal virtual void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = Vector3.zero;
            size = Vector3.one;
        }

        /// <summary>The world-space box around the collider's eight corners.</summary>
        internal void WorldBox(out Vector3 min, out Vector3 max)
        {
            LocalBox(out Vector3 c, out Vector3 size);
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = transform.TransformPoint(c + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f)));
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
        }

        /// <summary>Tests the ray against the box in the collider's own space (slabs); the hit is given in world space.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            LocalBox(out Vector3 c, out Vector3 size);
            Vector3 o = transform.InverseTransformPoint(ray.m_Origin), d = transform.InverseTransformPoint(ray.m_Origin + ray.m_Direction) - o;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z, ci = i == 0 ? c.x : i == 1 ? c.y : c.z;
                float half = (i == 0 ? size.x : i == 1 ? size.y : size.z) * 0.5f;
                if (Math.Abs(di) < 1e-9f)
                {
                    if (oi < ci - half || oi > ci + half) return false;
                    continue;
                }
                float t1 = (ci - half - oi) / di, t2 = (ci + half - oi) / di;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > near) { near = t1; axis = i; }
                far = Math.Min(far, t2);
            }
            float dist = near >= 0f ? near : far;
            if (near > far || dist < 0f || dist > maxDistance) return false;
            Vector3 n = Vector3.zero;
            if (near >= 0f && axis >= 0)
            {
                float di = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                n = transform.TransformDirection(new Vector3(axis == 0 ? -Math.Sign(di) : 0f, axis == 1 ? -Math.Sign(di) : 0f, axis == 2 ? -Math.Sign(di) : 0f));
            }
            hitInfo = new RaycastHit { point = ray.m_Origin + ray.m_Direction * dist, normal = n, distance = dist, collider = this };
            return true;
        }
    }

    /// <summary>A box collider.</summary>
    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = center;
            s = size;
        }
    }

    /// <summary>A capsule collider (radius 0.5 along y), tested as the box around it.</summary>
    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float height { get; set; } = 2f;

        internal override void LocalBox(out Vector3 c, out Vector3 s)
        {
            c = center;
            s = new Vector3(1f, Math.Max(1f, height), 1f);
        }
    }
}

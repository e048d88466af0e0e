// Stand-in for the engine's (UnityEngine 4.x) physics, plainly: rigid bodies integrated in steps of
// 0.02 s, colliders as axis-aligned boxes centred on their objects, bodies set on top of the solid
// colliders they sink into from above, collision and trigger messages, and a raycast straight down.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1, drag, angularDrag = 0.05f;
        public bool useGravity = true;
        public Vector3 velocity, angularVelocity;
        Vector3 force, torque;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void AddForce(Vector3 f) { force = force + f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(float x, float y, float z) { AddForce(transform.rotation * new Vector3(x, y, z)); }
        public void AddForceAtPosition(Vector3 f, Vector3 point)
        {
            AddForce(f);
            torque = torque + Vector3.Cross(point - position, f);
        }
        public void AddRelativeTorque(float x, float y, float z) { torque = torque + transform.rotation * new Vector3(x, y, z); }

        /// <summary>One step: forces and torques to speeds, drags, then position and rotation.</summary>
        internal void Step(float dt)
        {
            velocity = velocity + (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
            velocity = velocity * Math.Max(0, 1 - drag * dt);
            Quaternion rotation = transform.rotation;
            Collider own = GetComponent<Collider>();
            Vector3 s = own != null ? own.size : Vector3.one;
            Vector3 inertia = new Vector3(s.y * s.y + s.z * s.z, s.x * s.x + s.z * s.z, s.x * s.x + s.y * s.y) * (mass / 12);
            Vector3 local = Quaternion.Inverse(rotation) * torque;
            angularVelocity = angularVelocity + rotation * new Vector3(local.x / inertia.x, local.y / inertia.y, local.z / inertia.z) * dt;
            angularVelocity = angularVelocity * Math.Max(0, 1 - angularDrag * dt);
            force = torque = Vector3.zero;
            position = position + velocity * dt;
            float turn = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            if (turn > 0) transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * rotation;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        /// <summary>The box's size along the world axes.</summary>
        public Vector3 size = Vector3.one;

        /// <summary>
        /// The box ignores the transform's rotation and scale. Unity's colliders turn and scale
        /// with their object.
        /// </summary>
        internal Vector3 min { get { return transform.position - size / 2; } }
        internal Vector3 max { get { return transform.position + size / 2; } }
        /// <summary>The Rigidbody that carries this collider: its own object's or a parent's.</summary>
        internal Rigidbody body
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.rigidbody != null) return t.rigidbody;
                return null;
            }
        }
        internal bool Overlaps(Collider other, float margin)
        {
            Vector3 a = min, b = max, c = other.min, d = other.max;
            return a.x < d.x + margin && c.x < b.x + margin && a.y < d.y + margin && c.y < b.y + margin
                && a.z < d.z + margin && c.z < b.z + margin;
        }
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

        static List<T> Active<T>() where T : Component
        {
            var list = new List<T>();
            foreach (GameObject o in Engine.objects)
            {
                T c = o.GetComponent<T>();
                if (c != null && o.activeInHierarchy) list.Add(c);
            }
            return list;
        }

        internal static void Step()
        {
            List<Collider> colliders = Active<Collider>();
            var before = new Dictionary<Rigidbody, Vector3>();
            foreach (Rigidbody rb in Active<Rigidbody>())
            {
                before[rb] = rb.velocity;
                float bottom = rb.position.y + 0.001f;
                rb.Step(Time.deltaTime);
                Collider own = rb.GetComponent<Collider>();
                if (own == null || own.isTrigger) continue;
                bottom -= own.size.y / 2;
                // Only a body sinking from above onto a collider with no Rigidbody is pushed out.
                // Bodies pass through each other and through the sides of boxes, where Unity
                // resolves every solid contact.
                foreach (Collider ground in colliders)
                {
                    float top = ground.max.y;
                    if (ground.isTrigger || ground.body != null || bottom < top || own.min.y >= top) continue;
                    Vector3 a = own.min, b = own.max, c = ground.min, d = ground.max;
                    if (a.x >= d.x || c.x >= b.x || a.z >= d.z || c.z >= b.z) continue;
                    rb.position = new Vector3(rb.position.x, top + own.size.y / 2, rb.position.z);
                    // Each ground contact keeps 90% of the horizontal speed per step. For example,
                    // 10 m/s becomes 9 m/s. Downward speed drops to zero with no bounce, whereas
                    // Unity derives this from physic materials.
                    rb.velocity = new Vector3(rb.velocity.x * 0.9f, Math.Max(0, rb.velocity.y), rb.velocity.z * 0.9f);
                }
            }
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = a.body, rb = b.body;
                    if (ra == rb) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (a.Overlaps(b, trigger ? 0 : 0.001f)) now.Add(Tuple.Create(a, b));
                }
            foreach (var pair in now)
                Report(pair, contacts.Contains(pair) ? "Stay" : "Enter", before);
            foreach (var pair in contacts)
                if (!now.Contains(pair)) Report(pair, "Exit", before);
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Report(Tuple<Collider, Collider> pair, string phase, Dictionary<Rigidbody, Vector3> before)
        {
            Collider a = pair.Item1, b = pair.Item2;
            if (a.isTrigger || b.isTrigger)
            {
                Engine.Send(a.gameObject, "OnTrigger" + phase, b);
                Engine.Send(b.gameObject, "OnTrigger" + phase, a);
                return;
            }
            Vector3 va = Velocity(a, before), vb = Velocity(b, before);
            Engine.Send(a.gameObject, "OnCollision" + phase, new Collision { relativeVelocity = va - vb });
            Engine.Send(b.gameObject, "OnCollision" + phase, new Collision { relativeVelocity = vb - va });
        }

        static Vector3 Velocity(Collider c, Dictionary<Rigidbody, Vector3> before)
        {
            Vector3 v;
            return c.body != null && before.TryGetValue(c.body, out v) ? v : Vector3.zero;
        }

        /// <summary>The nearest top face of a solid collider straight below the origin, within
        /// maxDistance, on a layer in the mask.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (Collider c in Active<Collider>())
            {
                Vector3 min = c.min, max = c.max;
                // The direction is never read. The ray always goes straight down and hits only top
                // faces, where Unity casts along the given direction. The hit carries only a
                // distance.
                float distance = origin.y - max.y;
                if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0 || distance < 0 || distance > maxDistance) continue;
                if (origin.x >= min.x && origin.x <= max.x && origin.z >= min.z && origin.z <= max.z && distance < hit.distance)
                    hit.distance = distance;
            }
            return hit.distance <= maxDistance;
        }
    }
}

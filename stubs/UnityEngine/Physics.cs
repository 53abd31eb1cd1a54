// Unity engine stand-in: physics, kept plain. Colliders are spheres, boxes (axis-aligned in world space)
// and capsules from their transforms; queries (Raycast, RaycastAll, SphereCast, OverlapSphere, CheckSphere,
// Linecast) answer from them. Each frame rigidbodies move by their velocity and trigger overlaps send
// OnTriggerEnter/Stay/Exit. CharacterController.Move moves the transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126 }
    public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
    public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

    public sealed class PhysicMaterial : Object
    {
        public float dynamicFriction { get; set; } = 0.6f;
        public float staticFriction { get; set; } = 0.6f;
        public float bounciness { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public PhysicMaterial material { get; set; }
        public PhysicMaterial sharedMaterial { get => material; set => material = value; }
        public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
        public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        internal bool Live => enabled && !destroyed && go != null && go.active;
        public Vector3 ClosestPointOnBounds(Vector3 position) => bounds.ClosestPoint(position);
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default(RaycastHit);
            if (!Intersect(ray.origin, ray.direction, 0f, out float d, out Vector3 n) || d > distance) return false;
            hitInfo = new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = this };
            return true;
        }
        // Sweep of a sphere of radius r along the ray: the shape grown by r.
        internal virtual bool Intersect(Vector3 origin, Vector3 dir, float r, out float dist, out Vector3 normal)
        {
            var b = bounds; b.extents += Vector3.one * r;
            return Physics.RayBox(origin, dir, b, out dist, out normal);
        }
        internal virtual bool Overlaps(Vector3 p, float r) => bounds.SqrDistance(p) <= r * r;
        internal virtual bool Overlaps(Collider other)
        {
            if (other is SphereCollider s) return Overlaps(s.WorldCenter, s.WorldRadius);
            return bounds.Intersects(other.bounds);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                // World AABB of the rotated box.
                var t = transform; var c = t.TransformPoint(center); var e = Vector3.Scale(size * 0.5f, t.lossyScale);
                Vector3 ax = t.right * e.x, ay = t.up * e.y, az = t.forward * e.z;
                var ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x), Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
                return new Bounds(c, ext * 2f);
            }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal Vector3 WorldCenter => transform.TransformPoint(center);
        internal float WorldRadius { get { var s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); } }
        public override Bounds bounds => new Bounds(WorldCenter, Vector3.one * WorldRadius * 2f);
        internal override bool Intersect(Vector3 origin, Vector3 dir, float r, out float dist, out Vector3 normal)
            => Physics.RaySphere(origin, dir, WorldCenter, WorldRadius + r, out dist, out normal);
        internal override bool Overlaps(Vector3 p, float r) => (p - WorldCenter).sqrMagnitude <= (r + WorldRadius) * (r + WorldRadius);
        internal override bool Overlaps(Collider other) => other.Overlaps(WorldCenter, WorldRadius);
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        public override Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.z)), h = Mathf.Max(height * Mathf.Abs(s.y), 2 * r);
                var size = direction == 0 ? new Vector3(h, 2 * r, 2 * r) : direction == 2 ? new Vector3(2 * r, 2 * r, h) : new Vector3(2 * r, h, 2 * r);
                return new Bounds(transform.TransformPoint(center), size);
            }
        }
    }

    /// <summary>
    /// This stub ignores sharedMesh and convex. Its bounds and hits come from the base box
    /// (transform position and lossyScale), unlike Unity, which uses the mesh's shape.
    /// </summary>
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
    }

    public class WheelCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
    }

    public sealed class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public bool detectCollisions { get; set; } = true;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }
        public override Bounds bounds
        {
            get { var s = transform.lossyScale; float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.z)); return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, Mathf.Max(height * Mathf.Abs(s.y), 2 * r), 2 * r)); }
        }
        // Sweeps the capsule (height, radius, center) by motion: its centre against each solid collider's box (not
        // triggers, its own children, ignored pairs) grown by the capsule's half size, and against another controller's
        // upright capsule grown by its own (a controller is a capsule to the others). What it overlaps at the start
        // (other than another controller) pushes it out the shortest way; a face ahead stops it and the rest of the motion
        // slides along that face (up to three passes), as the engine's controller does; a face it touches, or a
        // controller it overlaps, stops only the motion into it. It keeps 0.01 off what it meets. A stop on an
        // upward face is the ground.
        public CollisionFlags Move(Vector3 motion)
        {
            // This stub never reads slopeLimit or stepOffset, unlike Unity, which uses them to
            // climb steps and to stop on steep slopes.
            const float skin = 0.01f;
            var start = transform.position;
            var half = bounds.extents;
            collisionFlags = CollisionFlags.None;
            var boxes = Physics.AllColliders().Where(c => c != this && !c.isTrigger && !c.transform.IsChildOf(transform) && !Physics.Ignored(this, c))
                .Select(c => { var b = c.bounds; b.extents += half; return (c, b); }).ToList();
            foreach (var (c, b) in boxes)
                if (!(c is CharacterController) && Touches(b, bounds.center, out Vector3 n, out float depth) && depth > 0f) { transform.position += n * (depth + skin); collisionFlags |= Flag(n); }
            for (int pass = 0; pass < 3 && motion.magnitude > 1e-6f; pass++)
            {
                float len = motion.magnitude, best = len;
                Vector3 dir = motion / len, origin = bounds.center, bestN = Vector3.zero;
                Collider hitC = null;
                foreach (var (c, b) in boxes)
                {
                    float d = 0f; Vector3 n;
                    if (c is CharacterController ? !InCapsule(b, origin, out n) && !RayCapsule(origin, dir, b, out d, out n)
                        : !Touches(b, origin, out n, out _) && !Physics.RayBox(origin, dir, b, out d, out n)) continue;
                    if (d <= best && Vector3.Dot(dir, n) < 0f) { best = d; bestN = n; hitC = c; }
                }
                transform.position += dir * best + bestN * skin;
                if (hitC == null) break;
                collisionFlags |= Flag(bestN);
                Engine.Send(new[] { gameObject }, "OnControllerColliderHit", new ControllerColliderHit { controller = this, collider = hitC, point = origin + dir * best, normal = bestN, moveDirection = dir, moveLength = len }, SendMessageOptions.DontRequireReceiver);
                motion = (len - best) * dir;
                motion -= Vector3.Dot(motion, bestN) * bestN;
            }
            isGrounded = (collisionFlags & CollisionFlags.Below) != 0;
            velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
            return collisionFlags;
        }
        // Whether p lies in b or on its faces, and the face nearest to p: its outward normal and p's depth under it.
        static bool Touches(Bounds b, Vector3 p, out Vector3 normal, out float depth)
        {
            normal = Vector3.zero; depth = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (p[i] < b.min[i] || p[i] > b.max[i]) return false;
                if (b.max[i] - p[i] < depth) { depth = b.max[i] - p[i]; normal = Vector3.zero; normal[i] = 1f; }
                if (p[i] - b.min[i] < depth) { depth = p[i] - b.min[i]; normal = Vector3.zero; normal[i] = -1f; }
            }
            return true;
        }
        // Two upright capsules meet where the one's centre comes within the sum of their radii (b.extents.x) of the other's
        // upright segment grown by the one's (b.extents.y less that sum, either way from b.center).
        static bool InCapsule(Bounds b, Vector3 p, out Vector3 normal)
        {
            float r = b.extents.x, l = Mathf.Max(b.extents.y - r, 0f);
            var v = p - new Vector3(b.center.x, Mathf.Clamp(p.y, b.center.y - l, b.center.y + l), b.center.z);
            normal = v.magnitude > 1e-6f ? v.normalized : Vector3.up;
            return v.magnitude <= r;
        }
        // The first point of the ray on that capsule: its side, else one of its end spheres.
        static bool RayCapsule(Vector3 o, Vector3 d, Bounds b, out float dist, out Vector3 normal)
        {
            float r = b.extents.x, l = Mathf.Max(b.extents.y - r, 0f), ox = o.x - b.center.x, oz = o.z - b.center.z;
            float a = d.x * d.x + d.z * d.z, h = ox * d.x + oz * d.z, disc = h * h - a * (ox * ox + oz * oz - r * r);
            dist = float.MaxValue; normal = Vector3.zero;
            if (a > 1e-9f && disc >= 0f)
            {
                float t = (-h - Mathf.Sqrt(disc)) / a;
                if (t >= 0f && Mathf.Abs(o.y + t * d.y - b.center.y) <= l) { dist = t; normal = new Vector3(ox + t * d.x, 0f, oz + t * d.z) / r; }
            }
            foreach (var end in new[] { b.center + l * Vector3.up, b.center - l * Vector3.up })
                if (Physics.RaySphere(o, d, end, r, out float t, out Vector3 n) && t < dist) { dist = t; normal = n; }
            return dist < float.MaxValue;
        }
        static CollisionFlags Flag(Vector3 n) => n.y > 0.7f ? CollisionFlags.Below : n.y < -0.7f ? CollisionFlags.Above : CollisionFlags.Sides;
        public bool SimpleMove(Vector3 speed) { Move((speed + Physics.gravity) * Time.deltaTime); return isGrounded; }
    }

    public sealed class ControllerColliderHit
    {
        public CharacterController controller { get; internal set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
        public float moveLength { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider?.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        /// <summary>
        /// Always zero here, and triangleIndex always -1, unlike Unity, which fills both for hits
        /// on a mesh collider.
        /// </summary>
        public Vector2 textureCoord => Vector2.zero;
        public int triangleIndex => -1;
    }

    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public Collider thisCollider { get; set; }
        public Collider otherCollider { get; set; }
    }

    public sealed class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public Vector3 relativeVelocity { get; internal set; }
        public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public bool freezeRotation { get; set; }
        public bool detectCollisions { get; set; } = true;
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyConstraints constraints { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z), ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / Mathf.Max(mass, 1e-4f) * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / Mathf.Max(mass, 1e-4f); break;
                default: velocity += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force) => AddForce(transform.TransformDirection(force));
        public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.TransformDirection(force), mode);
        /// <summary>
        /// Both AddTorque overloads do nothing in this stub, unlike Unity, where torque changes
        /// angularVelocity.
        /// </summary>
        public void AddTorque(Vector3 torque) { }
        public void AddTorque(Vector3 torque, ForceMode mode) { }
        public void AddExplosionForce(float force, Vector3 position, float radius)
        {
            var d = transform.position - position;
            if (d.magnitude <= radius) AddForce(d.normalized * force * (1f - d.magnitude / Mathf.Max(radius, 1e-4f)), ForceMode.Impulse);
        }
        /// <summary>
        /// Sets the position at once, unlike Unity, which moves the body during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
        public void MoveRotation(Quaternion rot) => transform.rotation = rot;
        public void Sleep() => velocity = Vector3.zero;
        /// <summary>
        /// WakeUp does nothing, and IsSleeping only checks for zero velocity. Unity keeps a
        /// separate sleep state for each body.
        /// </summary>
        public void WakeUp() { }
        public bool IsSleeping() => velocity == Vector3.zero;
    }

    public static class Physics
    {
        public const int kDefaultRaycastLayers = -5;
        public const int IgnoreRaycastLayer = 4;
        public const int AllLayers = -1;
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        static readonly HashSet<long> ignoredPairs = new HashSet<long>();
        static readonly HashSet<long> touching = new HashSet<long>();
        static readonly HashSet<int> ignoredLayers = new HashSet<int>();

        static long Key(Object a, Object b) { long x = a.GetInstanceID(), y = b.GetInstanceID(); return x < y ? (x << 32) | (uint)y : (y << 32) | (uint)x; }
        internal static bool Ignored(Collider a, Collider b) => ignoredPairs.Contains(Key(a, b)) || ignoredLayers.Contains(LayerPair(a.gameObject.layer, b.gameObject.layer));
        static int LayerPair(int a, int b) => a < b ? a * 32 + b : b * 32 + a;
        public static void IgnoreCollision(Collider collider1, Collider collider2) => IgnoreCollision(collider1, collider2, true);
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
        {
            if (collider1 == null || collider2 == null) return;
            if (ignore) ignoredPairs.Add(Key(collider1, collider2)); else ignoredPairs.Remove(Key(collider1, collider2));
        }
        public static void IgnoreLayerCollision(int layer1, int layer2) => IgnoreLayerCollision(layer1, layer2, true);
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) { if (ignore) ignoredLayers.Add(LayerPair(layer1, layer2)); else ignoredLayers.Remove(LayerPair(layer1, layer2)); }

        internal static IEnumerable<Collider> AllColliders() => Engine.SceneObjects().Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToList();
        static bool InMask(Collider c, int mask) => (mask & (1 << c.gameObject.layer)) != 0;

        static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float distance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            var dir = direction.normalized;
            if (dir == Vector3.zero) return hits;
            foreach (var c in AllColliders())
            {
                if (!InMask(c, layerMask)) continue;
                // A ray or sweep that starts inside a box or sphere gives a hit at distance 0
                // here, unlike Unity, which does not report a collider that contains the ray's
                // origin.
                if (c.Intersect(origin, dir, radius, out float d, out Vector3 n) && d <= distance)
                    hits.Add(new RaycastHit { point = origin + dir * d - n * radius, normal = n, distance = d, collider = c });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(origin, direction, out _, Mathf.Infinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Raycast(origin, direction, out _, distance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) => Raycast(origin, direction, out _, distance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) => Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            var hits = Cast(origin, direction, 0f, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }
        public static bool Raycast(Ray ray) => Raycast(ray.origin, ray.direction);
        public static bool Raycast(Ray ray, float distance) => Raycast(ray.origin, ray.direction, distance);
        public static bool Raycast(Ray ray, float distance, int layerMask) => Raycast(ray.origin, ray.direction, distance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) => Raycast(ray.origin, ray.direction, out hitInfo, distance);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) => Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) => RaycastAll(origin, direction, Mathf.Infinity, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) => RaycastAll(origin, direction, distance, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layerMask) => Cast(origin, direction, 0f, distance, layerMask).ToArray();
        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray.origin, ray.direction);
        public static RaycastHit[] RaycastAll(Ray ray, float distance) => RaycastAll(ray.origin, ray.direction, distance);
        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) => RaycastAll(ray.origin, ray.direction, distance, layerMask);
        public static bool Linecast(Vector3 start, Vector3 end) => Linecast(start, end, out _, DefaultRaycastLayers);
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) => Linecast(start, end, out _, layerMask);
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) => Linecast(start, end, out hitInfo, DefaultRaycastLayers);
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) => Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo) => SphereCast(origin, radius, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance) => SphereCast(origin, radius, direction, out hitInfo, distance, DefaultRaycastLayers);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            var hits = Cast(origin, direction, radius, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }
        public static bool SphereCast(Ray ray, float radius) => SphereCast(ray.origin, radius, ray.direction, out _);
        public static bool SphereCast(Ray ray, float radius, float distance) => SphereCast(ray.origin, radius, ray.direction, out _, distance);
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo) => SphereCast(ray.origin, radius, ray.direction, out hitInfo);
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance) => SphereCast(ray.origin, radius, ray.direction, out hitInfo, distance);
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance, int layerMask) => SphereCast(ray.origin, radius, ray.direction, out hitInfo, distance, layerMask);
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction) => SphereCastAll(origin, radius, direction, Mathf.Infinity, DefaultRaycastLayers);
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance) => SphereCastAll(origin, radius, direction, distance, DefaultRaycastLayers);
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance, int layerMask) => Cast(origin, direction, radius, distance, layerMask).ToArray();
        public static RaycastHit[] SphereCastAll(Ray ray, float radius) => SphereCastAll(ray.origin, radius, ray.direction);
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float distance) => SphereCastAll(ray.origin, radius, ray.direction, distance);
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float distance, int layerMask) => SphereCastAll(ray.origin, radius, ray.direction, distance, layerMask);
        public static Collider[] OverlapSphere(Vector3 position, float radius) => OverlapSphere(position, radius, AllLayers);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => AllColliders().Where(c => InMask(c, layerMask) && c.Overlaps(position, radius)).ToArray();
        public static bool CheckSphere(Vector3 position, float radius) => CheckSphere(position, radius, DefaultRaycastLayers);
        public static bool CheckSphere(Vector3 position, float radius, int layerMask) => OverlapSphere(position, radius, layerMask).Length > 0;

        internal static bool RaySphere(Vector3 o, Vector3 d, Vector3 c, float r, out float dist, out Vector3 normal)
        {
            dist = 0; normal = Vector3.zero;
            var m = o - c;
            float b = Vector3.Dot(m, d), cc = Vector3.Dot(m, m) - r * r;
            if (cc > 0 && b > 0) return false;
            float disc = b * b - cc;
            if (disc < 0) return false;
            dist = Mathf.Max(0f, -b - Mathf.Sqrt(disc));
            normal = (o + d * dist - c).normalized;
            return true;
        }
        internal static bool RayBox(Vector3 o, Vector3 d, Bounds b, out float dist, out Vector3 normal)
        {
            float tmin = 0f, tmax = float.MaxValue; int axis = -1; float sign = 0;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i], mn = b.min[i], mx = b.max[i];
                if (Mathf.Abs(di) < 1e-9f) { if (oi < mn || oi > mx) { dist = 0; normal = Vector3.zero; return false; } continue; }
                float t1 = (mn - oi) / di, t2 = (mx - oi) / di; float s = -1f;
                if (t1 > t2) { var tmp = t1; t1 = t2; t2 = tmp; s = 1f; }
                if (t1 > tmin) { tmin = t1; axis = i; sign = s; }
                tmax = Mathf.Min(tmax, t2);
                if (tmin > tmax) { dist = 0; normal = Vector3.zero; return false; }
            }
            dist = tmin;
            normal = Vector3.zero;
            if (axis >= 0) normal[axis] = sign; else normal = -d;
            return true;
        }

        // Once per frame: rigidbodies move by their velocity (no gravity: the scenes' ground is not shipped);
        // trigger overlaps send their messages.
        internal static void TriggerStep()
        {
            foreach (var rb in Engine.SceneObjects().Where(g => g.active).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                if (rb.isKinematic || rb.destroyed) continue;
                rb.transform.position += rb.velocity * Time.deltaTime;
            }
            var all = AllColliders().ToList();
            var now = new HashSet<long>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject || Ignored(a, b)) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null && !(a is CharacterController) && !(b is CharacterController)) continue;
                    if (!a.Overlaps(b)) continue;
                    long k = Key(a, b);
                    now.Add(k);
                    string msg = touching.Contains(k) ? "OnTriggerStay" : "OnTriggerEnter";
                    a.SendMessage(msg, b, SendMessageOptions.DontRequireReceiver);
                    if (b) b.SendMessage(msg, a, SendMessageOptions.DontRequireReceiver);
                }
            foreach (var a in all)
                foreach (var b in all)
                {
                    if (a.GetInstanceID() >= b.GetInstanceID()) continue;
                    long k = Key(a, b);
                    if (touching.Contains(k) && !now.Contains(k) && a && b)
                    {
                        a.SendMessage("OnTriggerExit", b, SendMessageOptions.DontRequireReceiver);
                        b.SendMessage("OnTriggerExit", a, SendMessageOptions.DontRequireReceiver);
                    }
                }
            touching.Clear();
            foreach (var k in now) touching.Add(k);
        }
    }
}

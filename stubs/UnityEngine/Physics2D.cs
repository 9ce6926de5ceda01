// Stand-in for the engine's 2D physics (UnityEngine): bodies, colliders and joints hold their values (no simulation);
// forces change a body's velocity; Physics2D.Raycast tests the box and circle colliders' shapes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public sealed class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
        public bool isKinematic { get { return bodyType == RigidbodyType2D.Kinematic; } set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; } }
        public bool simulated { get; set; } = true;
        public Vector2 velocity { get; set; }
        public float mass { get; set; } = 1f;

        // A force acts over one fixed step, an impulse at once; only a simulated dynamic body moves.
        public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (!simulated || bodyType != RigidbodyType2D.Dynamic || mass <= 0f) return;
            // In Force mode the velocity changes at once, by force / mass × Time.fixedDeltaTime,
            // so reading velocity right after AddForce already shows the change. Unity instead
            // gathers forces and applies them during the next physics step. For example, a force
            // of (10, 0) on mass 2 with a 0.02 step adds (0.1, 0) here immediately.
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime);
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }

        internal Vector2 ToWorld(Vector2 local)
        {
            Vector3 s = transform.lossyScale;
            return (Vector2)(transform.position + transform.rotation * new Vector3((local.x + offset.x) * s.x, (local.y + offset.y) * s.y, 0f));
        }

        // The shape in world space: a closed outline (box) or a single centre with a radius (circle).
        internal virtual List<Vector2> WorldOutline() { return new List<Vector2>(); }
        internal virtual float WorldRadius() { return 0f; }

        public bool OverlapPoint(Vector2 point)
        {
            List<Vector2> pts = WorldOutline();
            if (pts.Count == 1) { float r = WorldRadius(); return (point - pts[0]).sqrMagnitude <= r * r; }
            bool inside = false;
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                if ((pts[i].y > point.y) != (pts[j].y > point.y) && point.x < (pts[j].x - pts[i].x) * (point.y - pts[i].y) / (pts[j].y - pts[i].y) + pts[i].x)
                    inside = !inside;
            return inside;
        }

        // Distance along the unit direction d to the shape's edge; a ray starting inside hits at once.
        internal bool Cast(Vector2 o, Vector2 d, float maxDist, out float dist, out Vector2 normal)
        {
            dist = float.PositiveInfinity; normal = Vector2.zero;
            if (OverlapPoint(o)) { dist = 0f; normal = -d; return true; }
            List<Vector2> pts = WorldOutline();
            if (pts.Count == 1)
            {
                float r = WorldRadius();
                Vector2 m = o - pts[0];
                float b = Vector2.Dot(m, d), disc = b * b - (m.sqrMagnitude - r * r);
                if (disc < 0f) return false;
                float t = -b - Mathf.Sqrt(disc);
                if (t < 0f || t > maxDist) return false;
                dist = t; normal = (o + d * t - pts[0]).normalized;
                return true;
            }
            for (int i = 0; i < pts.Count; i++)
            {
                Vector2 a = pts[i], e = pts[(i + 1) % pts.Count] - a, w = a - o;
                float den = d.x * e.y - d.y * e.x;
                if (Math.Abs(den) < 1e-9f) continue;
                float t = (w.x * e.y - w.y * e.x) / den, u = (w.x * d.y - w.y * d.x) / den;
                if (t < 0f || t > maxDist || u < 0f || u > 1f || t >= dist) continue;
                dist = t;
                normal = new Vector2(-e.y, e.x).normalized;
                if (Vector2.Dot(normal, d) > 0f) normal = -normal;
            }
            return !float.IsPositiveInfinity(dist);
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override List<Vector2> WorldOutline()
        {
            Vector2 h = size * 0.5f;
            return new List<Vector2> { ToWorld(new Vector2(-h.x, -h.y)), ToWorld(new Vector2(h.x, -h.y)), ToWorld(new Vector2(h.x, h.y)), ToWorld(new Vector2(-h.x, h.y)) };
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override List<Vector2> WorldOutline() { return new List<Vector2> { ToWorld(Vector2.zero) }; }
        internal override float WorldRadius() { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); }
    }

    // What a collision message carries; built by code or tests that send the 2D collision messages.
    public class Collision2D
    {
        public Collision2D(Collider2D collider, Collider2D otherCollider) { this.collider = collider; this.otherCollider = otherCollider; }

        public Collider2D collider { get; set; }
        public Collider2D otherCollider { get; set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public Collider2D collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var best = new RaycastHit2D();
            Vector2 d = direction.normalized;
            if (d == Vector2.zero) return best;
            foreach (Collider2D c in Object.FindObjectsOfType(typeof(Collider2D)))
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t; Vector2 n;
                if (!c.Cast(origin, d, distance, out t, out n) || best.collider != null && t >= best.distance) continue;
                best = new RaycastHit2D { collider = c, point = origin + d * t, normal = n, distance = t };
            }
            return best;
        }
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
        public Rigidbody2D connectedBody { get; set; }
        public bool enableCollision { get; set; }
        public float breakForce { get; set; } = float.PositiveInfinity;
        public float breakTorque { get; set; } = float.PositiveInfinity;
        // Without a simulation no constraint force acts.
        public Vector2 reactionForce { get { return GetReactionForce(Time.fixedDeltaTime); } }
        public float reactionTorque { get { return GetReactionTorque(Time.fixedDeltaTime); } }
        public Vector2 GetReactionForce(float timeStep) { return Vector2.zero; }
        public float GetReactionTorque(float timeStep) { return 0f; }
    }

    public class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor { get; set; }
        public Vector2 connectedAnchor { get; set; }
        public bool autoConfigureConnectedAnchor { get; set; } = true;
    }

    public sealed class DistanceJoint2D : AnchoredJoint2D { }

    public sealed class Rigidbody : Component { }
}

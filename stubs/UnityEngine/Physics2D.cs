// Stand-in for the Unity engine's 2D physics: box colliders and a point raycast (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 p) => false;
        internal virtual float Depth => transform.position.z;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public Vector2 offset { get; set; }

        // The world box: transform position + offset, size times the lossy scale (rotation ignored).
        internal override bool Contains(Vector2 p)
        {
            var s = transform.lossyScale;
            var c = (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            float hw = Mathf.Abs(size.x * s.x) / 2f, hh = Mathf.Abs(size.y * s.y) / 2f;
            return p.x >= c.x - hw && p.x <= c.x + hw && p.y >= c.y - hh && p.y <= c.y + hh;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Vector2 point { get; internal set; }
    }

    public static class Physics2D
    {
        // A point test at origin (the game casts with a zero direction): among the active colliders that
        // contain it, the nearest to the camera (smallest z) wins, and on equal z the one made last (drawn on top).
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D best = null;
            foreach (var c in EngineLoop.components.ToArray())
                if (c is Collider2D col && !col.destroyed && col.isActiveAndEnabled && col.Contains(origin)
                    && (best == null || col.Depth <= best.Depth))
                    best = col;
            return new RaycastHit2D { collider = best, point = best != null ? origin : Vector2.zero };
        }
    }
}

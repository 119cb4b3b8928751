// Stand-in for Unity's engine API (UnityEngine): the 2D physics members the scripts call. Bodies move by their
// velocity in the host's fixed steps; collisions are delivered by the host with SendMessage.
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public RigidbodyConstraints2D constraints;

        // A force on a body of mass 1 over one fixed step.
        public void AddForce(Vector2 force) { velocity = velocity + force * 0.02f; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 point)
        {
            Vector3 center = transform.position + (Vector3)offset;
            Vector3 scale = transform.localScale;
            return System.Math.Abs(point.x - center.x) <= size.x * scale.x / 2 && System.Math.Abs(point.y - center.y) <= size.y * scale.y / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }
        public Collision2D(GameObject other) { gameObject = other; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // A ray of no length: the first enabled box of an active object that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var hit = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider2D>()).FirstOrDefault(b => b.enabled && b.Holds(origin));
            return new RaycastHit2D { collider = hit };
        }
    }
}

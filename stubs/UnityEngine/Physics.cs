// Stand-in for the Unity engine: 2D physics with bodies, axis-aligned box colliders and triggers,
// and the 3D box collider that only gates pointer messages. Engine.Step runs the physics step.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        public float gravityScale = 1;
        public Vector2 velocity;
        public float mass = 1;

        public void AddForce(Vector2 f) => force += f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
            ignored.Add((layer2, layer1));
        }

        /// <summary>Moves every body one step, then sends the enter and exit messages for boxes that
        /// start or stop overlapping. A pair needs a body on one side and layers that may collide.</summary>
        internal static void Step(List<GameObject> objects, float dt, HashSet<(BoxCollider2D, BoxCollider2D)> touching)
        {
            foreach (var go in objects)
                foreach (var body in go.Components<Rigidbody2D>())
                {
                    var acceleration = body.force * (1f / body.mass) + gravity * body.gravityScale;
                    body.velocity += acceleration * dt;
                    body.force = Vector2.zero;
                    go.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * dt;
                }
            var boxes = new List<BoxCollider2D>();
            foreach (var go in objects)
                foreach (var box in go.Components<BoxCollider2D>())
                    if (box.enabled) boxes.Add(box);
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || ignored.Contains((a.gameObject.layer, b.gameObject.layer))) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    // Unity also pushes overlapping non-trigger bodies apart, while this step only
                    // reports the contact and leaves positions and velocities unchanged.
                    if (!Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) Contact(a, b, a.isTrigger || b.isTrigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
                }
            // Unity also sends OnCollisionExit2D and Stay messages while bodies stay in contact,
            // while this stub sends OnTriggerExit2D and no other exit or stay message.
            foreach (var pair in touching)
                if (!now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger)
                    && objects.Contains(pair.Item1.gameObject) && objects.Contains(pair.Item2.gameObject)) Contact(pair.Item1, pair.Item2, "OnTriggerExit2D");
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 sa = a.transform.localScale, sb = b.transform.localScale;
            return System.Math.Abs(pa.x - pb.x) * 2 < System.Math.Abs(a.size.x * sa.x) + System.Math.Abs(b.size.x * sb.x)
                && System.Math.Abs(pa.y - pb.y) * 2 < System.Math.Abs(a.size.y * sa.y) + System.Math.Abs(b.size.y * sb.y);
        }

        static void Contact(BoxCollider2D a, BoxCollider2D b, string message)
        {
            bool trigger = message != "OnCollisionEnter2D";
            a.gameObject.SendMessage(message, trigger ? b : new Collision2D { gameObject = b.gameObject });
            b.gameObject.SendMessage(message, trigger ? a : new Collision2D { gameObject = a.gameObject });
        }
    }
}

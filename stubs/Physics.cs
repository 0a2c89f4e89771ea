// Stand-in for the game engine's 2D physics (Rigidbody2D, Collider2D, CircleCollider2D,
// BoxCollider2D, Collision2D), plain: bodies move by their velocity each fixed step, with no
// gravity; colliders that start to overlap send OnTriggerEnter2D or OnCollisionEnter2D.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float mass = 1;

        public void AddForce(Vector2 force)
        {
            velocity = velocity + force / mass * Host.FrameTime;
        }

        internal static void Step(float dt)
        {
            foreach (GameObject o in Host.objects.Where(o => o.activeSelf).ToArray())
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body != null)
                {
                    o.transform.position = o.transform.position + (Vector3)(body.velocity * dt);
                }
            }
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        public bool isTrigger;

        /// <summary>The shape is a box of these half sizes with its edges rounded by this radius.</summary>
        internal abstract Vector2 HalfSize { get; }

        internal abstract float Rounding { get; }

        internal bool Contains(Vector2 point) => Touches(point, new Vector2(0, 0), 0);

        bool Touches(Vector2 center, Vector2 half, float rounding)
        {
            Vector2 at = transform.position;
            float dx = Math.Abs(at.x - center.x) - HalfSize.x - half.x;
            float dy = Math.Abs(at.y - center.y) - HalfSize.y - half.y;
            float r = Rounding + rounding;
            return dx < r && dy < r && (dx <= 0 || dy <= 0 || dx * dx + dy * dy < r * r);
        }

        /// <summary>Sends the enter message to every script on both objects of each new overlap.</summary>
        internal static void Contacts()
        {
            Collider2D[] all = Host.objects.Where(o => o.activeSelf)
                .SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.enabled).ToArray();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Length; i++)
            {
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    // Pairs are tested with no Rigidbody2D required, unlike Unity, which sends
                    // contact messages only when at least one of the two colliders has a
                    // Rigidbody2D.
                    if (a.gameObject != b.gameObject && a.Touches(b.transform.position, b.HalfSize, b.Rounding))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach ((Collider2D a, Collider2D b) in now.Except(contacts).ToArray())
            {
                if (a.isTrigger || b.isTrigger)
                {
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
                else
                {
                    // Each side gets an empty Collision2D with no collider, contacts or velocity
                    // in it, unlike Unity's, which describes the other object.
                    a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
                    b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
                }
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 HalfSize => new Vector2(0, 0);

        internal override float Rounding => radius;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 HalfSize => size / 2;

        internal override float Rounding => 0;
    }

    public class Collision2D
    {
    }
}

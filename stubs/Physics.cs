// A plain stand-in for Unity's physics, written from what the game's scripts call: box colliders
// centred on their objects, trigger messages, and 2D bodies that fall and stand on colliders.
// It is not Unity.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (Collider2D collider in SceneManager.All<Collider2D>())
            {
                Vector3 centre = collider.transform.position;
                float dx = Math.Max(Math.Abs(point.x - centre.x) - collider.size.x / 2, 0);
                float dy = Math.Max(Math.Abs(point.y - centre.y) - collider.size.y / 2, 0);
                if ((layerMask & 1 << collider.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius)
                    return collider;
            }
            return null;
        }
    }

    internal static class Physics
    {
        internal static readonly HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();

        internal static void Step(float deltaTime)
        {
            foreach (Rigidbody2D body in SceneManager.All<Rigidbody2D>())
                Move(body, deltaTime);
            Triggers(new List<Component>(SceneManager.All<Collider>()), "");
            Triggers(new List<Component>(SceneManager.All<Collider2D>()), "2D");
        }

        // Adds gravity, moves the body by its velocity, and stops a body that falls onto the top
        // of a collider that is not a trigger.
        private static void Move(Rigidbody2D body, float deltaTime)
        {
            body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
            Collider2D own = body.GetComponent<Collider2D>();
            Vector3 position = body.transform.position;
            float half = own != null ? own.size.y / 2 : 0;
            float bottom = position.y - half;
            position.x += body.velocity.x * deltaTime;
            position.y += body.velocity.y * deltaTime;
            if (own != null && body.velocity.y < 0)
                foreach (Collider2D ground in SceneManager.All<Collider2D>())
                {
                    Vector3 centre = ground.transform.position;
                    float top = centre.y + ground.size.y / 2;
                    if (ground != own && !ground.isTrigger && bottom >= top - 0.01f && position.y - half < top
                        && Math.Abs(position.x - centre.x) < (own.size.x + ground.size.x) / 2)
                    {
                        position.y = top + half;
                        body.velocity.y = 0;
                    }
                }
            body.transform.position = position;
        }

        // A pair with a trigger that starts to overlap gets the Enter message on every script of
        // both objects, and one that stops overlapping gets the Exit message.
        private static void Triggers(List<Component> colliders, string suffix)
        {
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Component a = colliders[i], b = colliders[j];
                    bool now = (IsTrigger(a) || IsTrigger(b)) && Overlap(a, b);
                    if (now && touching.Add((a, b)))
                        Tell(a, b, "OnTriggerEnter" + suffix);
                    else if (!now && touching.Remove((a, b)))
                        Tell(a, b, "OnTriggerExit" + suffix);
                }
        }

        private static void Tell(Component a, Component b, string message)
        {
            foreach (Component script in a.gameObject.components.ToArray())
                SceneManager.Send(script, message, b);
            foreach (Component script in b.gameObject.components.ToArray())
                SceneManager.Send(script, message, a);
        }

        private static bool IsTrigger(Component collider)
        {
            return collider is Collider box ? box.isTrigger : ((Collider2D)collider).isTrigger;
        }

        // A 2D box reaches through every depth.
        private static Vector3 Size(Component collider)
        {
            if (collider is Collider box)
                return box.size;
            Vector2 size = ((Collider2D)collider).size;
            return new Vector3(size.x, size.y, float.PositiveInfinity);
        }

        private static bool Overlap(Component a, Component b)
        {
            Vector3 d = a.transform.position - b.transform.position, sa = Size(a), sb = Size(b);
            return Math.Abs(d.x) < (sa.x + sb.x) / 2 && Math.Abs(d.y) < (sa.y + sb.y) / 2 && Math.Abs(d.z) < (sa.z + sb.z) / 2;
        }
    }
}

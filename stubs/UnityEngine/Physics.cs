// Stand-in for the Unity engine (not rebuilt): vectors, colliders, collisions and particles.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 center { get; }

        public Vector3 size { get; }

        public bool Contains(Vector3 point)
        {
            Vector3 offset = point - center;
            return System.Math.Abs(offset.x) <= size.x / 2 && System.Math.Abs(offset.y) <= size.y / 2 && System.Math.Abs(offset.z) <= size.z / 2;
        }
    }

    public class Collider2D : Component
    {
    }

    // A box collider: its bounds follow its object.
    public class Collider : Component
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);

        /// <summary>
        /// Bounds come only from the transform position and the settable size, unlike Unity, where
        /// the physics engine computes them from the collider.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }

        public Transform transform => gameObject.transform;
    }

    public enum ParticleSystemTriggerEventType
    {
        Inside,
        Outside,
        Enter,
        Exit
    }

    public class ParticleSystem : Component
    {
        private readonly Dictionary<ParticleSystemTriggerEventType, List<Particle>> triggerParticles = new Dictionary<ParticleSystemTriggerEventType, List<Particle>>();

        public struct Particle
        {
            public Vector3 position { get; set; }
        }

        /// <summary>
        /// Gives back only what SetTriggerParticles last stored for that type, unlike Unity, where
        /// the engine fills the list with particles that met trigger colliders.
        /// </summary>
        public int GetTriggerParticles(ParticleSystemTriggerEventType type, List<Particle> particles)
        {
            particles.Clear();
            if (triggerParticles.TryGetValue(type, out List<Particle> held))
            {
                particles.AddRange(held);
            }
            return particles.Count;
        }

        public void SetTriggerParticles(ParticleSystemTriggerEventType type, List<Particle> particles)
        {
            triggerParticles[type] = new List<Particle>(particles);
        }
    }
}

// Stand-in for Unity (UnityEngine): renderers, particles, lights and planes holding their state; nothing is drawn.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity sets isVisible when any camera renders the renderer; this stub has no cameras, so
        /// the value here depends only on enabled and on the object being active in the hierarchy.
        /// </summary>
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;
    }

    public enum SpriteDrawMode
    {
        Simple,
        Sliced,
        Tiled
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; } = Vector2.one;
    }

    // Keeps play state; the particle count stays zero.
    public sealed class ParticleSystem : Component
    {
        private float m_StartedAt = -1f;

        public struct MainModule
        {
            internal ParticleSystem m_System;

            public float duration
            {
                get { return m_System.m_Duration; }
                set { m_System.m_Duration = value; }
            }

            public bool loop
            {
                get { return m_System.m_Loop; }
                set { m_System.m_Loop = value; }
            }

            /// <summary>
            /// This is an auto-property on the struct copy that main returns, so a value set on it
            /// is lost; the next main reads false again, unlike Unity, where the module writes
            /// through to the system.
            /// </summary>
            public bool playOnAwake { get; set; }
        }

        public struct ShapeModule
        {
            internal ParticleSystem m_System;

            public bool enabled
            {
                get { return m_System.m_ShapeEnabled; }
                set { m_System.m_ShapeEnabled = value; }
            }

            public float radius
            {
                get { return m_System.m_ShapeRadius; }
                set { m_System.m_ShapeRadius = value; }
            }
        }

        public struct EmissionModule
        {
            public bool enabled { get; set; }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant)
            {
                this.constant = constant;
            }

            public float constant { get; set; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color)
            {
                this.color = color;
            }

            public Color color { get; set; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }

        internal float m_Duration = 5f;
        internal bool m_ShapeEnabled = true;
        internal float m_ShapeRadius = 1f;
        internal bool m_Loop = true;
        private bool m_Paused;

        public MainModule main => new MainModule { m_System = this };
        public ShapeModule shape => new ShapeModule { m_System = this };
        public float time => m_StartedAt < 0f ? 0f : Time.time - m_StartedAt;
        public bool isPlaying => m_StartedAt >= 0f && !m_Paused && (m_Loop || time < m_Duration);
        public bool isPaused => m_Paused;

        public void Play() => Play(true);

        public void Play(bool withChildren)
        {
            m_StartedAt = Time.time;
            m_Paused = false;
            ForChildren(withChildren, p => p.Play(false));
        }

        public void Stop() => Stop(true);

        public void Stop(bool withChildren)
        {
            m_StartedAt = -1f;
            m_Paused = false;
            ForChildren(withChildren, p => p.Stop(false));
        }

        public void Pause() => Pause(true);

        public void Pause(bool withChildren)
        {
            m_Paused = true;
            ForChildren(withChildren, p => p.Pause(false));
        }

        public void Clear() => Clear(true);

        /// <summary>
        /// Unity's Clear removes the live particles, and the withChildren argument is ignored here;
        /// this body changes nothing, so the play, pause and stop state stays as it was.
        /// </summary>
        public void Clear(bool withChildren)
        {
        }

        public bool IsAlive() => IsAlive(true);
        /// <summary>
        /// The withChildren argument is ignored here and the result is just isPlaying; Unity also
        /// counts particles that are still alive after emission ends, and it checks the children
        /// too.
        /// </summary>
        public bool IsAlive(bool withChildren) => isPlaying;

        private void ForChildren(bool withChildren, Action<ParticleSystem> action)
        {
            if (!withChildren || gameObject == null)
            {
                return;
            }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
            {
                if (p != this)
                {
                    action(p);
                }
            }
        }
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
    }

    public struct Plane
    {
        private Vector3 m_Normal;
        private float m_Distance;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            m_Normal = inNormal.normalized;
            m_Distance = -Vector3.Dot(m_Normal, inPoint);
        }

        public Plane(Vector3 inNormal, float d)
        {
            m_Normal = inNormal.normalized;
            m_Distance = d;
        }

        public Plane(Vector3 a, Vector3 b, Vector3 c)
        {
            m_Normal = Vector3.Normalize(Vector3.Cross(b - a, c - a));
            m_Distance = -Vector3.Dot(m_Normal, a);
        }

        public Vector3 normal
        {
            get { return m_Normal; }
            set { m_Normal = value; }
        }

        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, m_Normal);
            float ndot = -Vector3.Dot(ray.origin, m_Normal) - m_Distance;
            if (Mathf.Approximately(vdot, 0f))
            {
                enter = 0f;
                return false;
            }
            enter = ndot / vdot;
            return enter > 0f;
        }
    }
}

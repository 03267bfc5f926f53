// Stand-in for the Unity engine's ParticleSystem: its settings (through modules that write through
// to the system, as Unity's do), its play state and time on the game clock, and the particles a
// caller sets. No particles are emitted or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemScalingMode
    {
        Hierarchy = 0,
        Local = 1,
        Shape = 2
    }

    public enum ParticleSystemCurveMode
    {
        Constant = 0,
        Curve = 1,
        TwoCurves = 2,
        TwoConstants = 3
    }

    public sealed class ParticleSystem : Component
    {
        [Serializable]
        public struct MinMaxCurve
        {
            ParticleSystemCurveMode m_Mode;
            float m_CurveMultiplier;
            float m_ConstantMin;
            float m_ConstantMax;

            public MinMaxCurve(float constant) : this()
            {
                m_Mode = ParticleSystemCurveMode.Constant;
                m_ConstantMax = constant;
            }

            public MinMaxCurve(float min, float max) : this()
            {
                m_Mode = ParticleSystemCurveMode.TwoConstants;
                m_ConstantMin = min;
                m_ConstantMax = max;
            }

            public ParticleSystemCurveMode mode { get { return m_Mode; } set { m_Mode = value; } }
            public float constantMin { get { return m_ConstantMin; } set { m_ConstantMin = value; } }
            public float constantMax { get { return m_ConstantMax; } set { m_ConstantMax = value; } }

            /// <summary>The scalar a module's "...Multiplier" reads and writes: the constant, or the curve's multiplier.</summary>
            internal float multiplier
            {
                get { return m_Mode == ParticleSystemCurveMode.Constant || m_Mode == ParticleSystemCurveMode.TwoConstants ? m_ConstantMax : m_CurveMultiplier; }
                set
                {
                    if (m_Mode == ParticleSystemCurveMode.Constant || m_Mode == ParticleSystemCurveMode.TwoConstants)
                    {
                        m_ConstantMax = value;
                    }
                    else
                    {
                        m_CurveMultiplier = value;
                    }
                }
            }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        [Serializable]
        public struct Particle
        {
            Vector3 m_StartSize;

            public float startSize
            {
                get { return m_StartSize.x; }
                set { m_StartSize = new Vector3(value, value, value); }
            }

            public Vector3 startSize3D
            {
                get { return m_StartSize; }
                set { m_StartSize = value; }
            }
        }

        public struct MainModule
        {
            readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public float duration { get { return m_System.m_Duration; } set { m_System.m_Duration = value; } }
            public bool loop { get { return m_System.m_Loop; } set { m_System.m_Loop = value; } }
            public ParticleSystemScalingMode scalingMode { get { return m_System.m_ScalingMode; } set { m_System.m_ScalingMode = value; } }
            public float startDelayMultiplier { get { return m_System.m_StartDelay.multiplier; } set { m_System.m_StartDelay.multiplier = value; } }
            public float startLifetimeMultiplier { get { return m_System.m_StartLifetime.multiplier; } set { m_System.m_StartLifetime.multiplier = value; } }
            public bool startSize3D { get { return m_System.m_StartSize3D; } set { m_System.m_StartSize3D = value; } }
            public MinMaxCurve startSize { get { return m_System.m_StartSize[0]; } set { m_System.m_StartSize[0] = value; } }
            public float startSizeMultiplier { get { return m_System.m_StartSize[0].multiplier; } set { m_System.m_StartSize[0].multiplier = value; } }
            public MinMaxCurve startSizeX { get { return m_System.m_StartSize[0]; } set { m_System.m_StartSize[0] = value; } }
            public float startSizeXMultiplier { get { return m_System.m_StartSize[0].multiplier; } set { m_System.m_StartSize[0].multiplier = value; } }
            public MinMaxCurve startSizeY { get { return m_System.m_StartSize[1]; } set { m_System.m_StartSize[1] = value; } }
            public float startSizeYMultiplier { get { return m_System.m_StartSize[1].multiplier; } set { m_System.m_StartSize[1].multiplier = value; } }
            public MinMaxCurve startSizeZ { get { return m_System.m_StartSize[2]; } set { m_System.m_StartSize[2] = value; } }
            public float startSizeZMultiplier { get { return m_System.m_StartSize[2].multiplier; } set { m_System.m_StartSize[2].multiplier = value; } }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem m_System;

            internal EmissionModule(ParticleSystem system) { m_System = system; }

            public bool enabled { get { return m_System.m_EmissionEnabled; } set { m_System.m_EmissionEnabled = value; } }
            public float rateOverTimeMultiplier { get { return m_System.m_RateOverTime.multiplier; } set { m_System.m_RateOverTime.multiplier = value; } }
        }

        // A new system's defaults.
        [SerializeField] float m_Duration = 5f;
        [SerializeField] bool m_Loop = true;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] int m_MaxParticles = 1000;
        [SerializeField] float m_SimulationSpeed = 1f;
        [SerializeField] ParticleSystemScalingMode m_ScalingMode = ParticleSystemScalingMode.Local;
        [SerializeField] MinMaxCurve m_StartDelay = 0f;
        [SerializeField] MinMaxCurve m_StartLifetime = 5f;
        [SerializeField] bool m_StartSize3D;
        [SerializeField] MinMaxCurve[] m_StartSize = { 1f, 1f, 1f };
        [SerializeField] bool m_EmissionEnabled = true;
        [SerializeField] MinMaxCurve m_RateOverTime = 10f;

        readonly List<Particle> m_Particles = new List<Particle>();
        bool m_Playing;
        bool m_Paused;
        float m_Time;
        float m_SyncedAt;

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        [Obsolete("startDelay property is deprecated. Use main.startDelay or main.startDelayMultiplier instead.")]
        public float startDelay { get { return m_StartDelay.multiplier; } set { m_StartDelay.multiplier = value; } }

        [Obsolete("startSize property is deprecated. Use main.startSize or main.startSizeMultiplier instead.")]
        public float startSize { get { return m_StartSize[0].multiplier; } set { m_StartSize[0].multiplier = value; } }

        /// <summary>Adds the game time passed while playing (at the simulation speed) to the play time.</summary>
        void Sync()
        {
            if (m_Playing && !m_Paused)
            {
                m_Time += (Time.time - m_SyncedAt) * m_SimulationSpeed;
            }
            m_SyncedAt = Time.time;
        }

        /// <summary>A non-looping system plays out after its delay, duration and one particle lifetime.</summary>
        bool PlayedOut
        {
            get { return !m_Loop && m_Time >= m_StartDelay.multiplier + m_Duration + m_StartLifetime.multiplier; }
        }

        public bool isPlaying
        {
            get
            {
                Sync();
                return m_Playing && !m_Paused && !PlayedOut;
            }
        }

        public bool isPaused { get { return m_Playing && m_Paused; } }
        public bool isStopped { get { return !isPlaying && !isPaused; } }
        public int particleCount { get { return m_Particles.Count; } }

        internal override void OnActivated()
        {
            if (m_PlayOnAwake && !m_Playing)
            {
                Play(false);
            }
        }

        IEnumerable<ParticleSystem> Targets(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Targets(withChildren))
            {
                ps.Sync();
                if (!ps.m_Playing || ps.PlayedOut)
                {
                    ps.m_Time = 0f;
                }
                ps.m_Playing = true;
                ps.m_Paused = false;
            }
        }

        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Targets(withChildren))
            {
                ps.Sync();
                ps.m_Paused = ps.m_Playing;
            }
        }

        /// <summary>Moves the system t seconds on (from the start when restart) and leaves it paused.</summary>
        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true)
        {
            foreach (ParticleSystem ps in Targets(withChildren))
            {
                ps.Sync();
                if (restart)
                {
                    ps.m_Time = 0f;
                    ps.m_Particles.Clear();
                }
                ps.m_Time += t;
                ps.m_Playing = true;
                ps.m_Paused = true;
            }
        }

        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, m_Particles.Count);
            m_Particles.CopyTo(0, particles, 0, n);
            return n;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            m_Particles.Clear();
            for (int i = 0; i < size && i < particles.Length && i < m_MaxParticles; i++)
            {
                m_Particles.Add(particles[i]);
            }
        }
    }
}

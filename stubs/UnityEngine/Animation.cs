// Stand-in for the Unity engine's animation types: AnimationCurve with Unity's Hermite evaluation
// and wrap modes, clips and (override) controllers as named lists of clips, and an Animator that
// keeps its current state and advances its time with the game clock (and with Update). No pose is
// applied to the bones.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 4
    }

    [Serializable]
    public struct Keyframe
    {
        float m_Time;
        float m_Value;
        float m_InTangent;
        float m_OutTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            m_Time = time;
            m_Value = value;
            m_InTangent = inTangent;
            m_OutTangent = outTangent;
        }

        public float time { get { return m_Time; } set { m_Time = value; } }
        public float value { get { return m_Value; } set { m_Value = value; } }
        public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
        public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve()
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        /// <summary>A copy of the keys in time order; setting sorts them.</summary>
        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set
            {
                m_Keys = new List<Keyframe>(value ?? new Keyframe[0]);
                m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        /// <summary>Inserts the key in time order; returns its index, or -1 when a key already has that time.</summary>
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].time < key.time)
            {
                i++;
            }
            if (i < m_Keys.Count && m_Keys[i].time == key.time)
            {
                return -1;
            }
            m_Keys.Insert(i, key);
            return i;
        }

        /// <summary>The curve's value at time: cubic Hermite between keys from their tangents, wrapped outside.</summary>
        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0)
            {
                return 0f;
            }
            if (n == 1)
            {
                return m_Keys[0].value;
            }
            float start = m_Keys[0].time, end = m_Keys[n - 1].time, span = end - start;
            if (time < start || time > end)
            {
                WrapMode mode = time < start ? preWrapMode : postWrapMode;
                if (mode == WrapMode.Loop && span > 0f)
                {
                    time = start + Mathf.Repeat(time - start, span);
                }
                else if (mode == WrapMode.PingPong && span > 0f)
                {
                    time = start + Mathf.PingPong(time - start, span);
                }
                else
                {
                    return time < start ? m_Keys[0].value : m_Keys[n - 1].value;
                }
            }
            int k = 0;
            while (k < n - 2 && time > m_Keys[k + 1].time)
            {
                k++;
            }
            Keyframe a = m_Keys[k], b = m_Keys[k + 1];
            float dt = b.time - a.time;
            if (dt <= 0f || float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return a.value;
            }
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }
    }

    public class Motion : Object
    {
    }

    public sealed class AnimationClip : Motion
    {
        public float length { get; internal set; }
    }

    /// <summary>A controller as its states: one per clip, named after the clip.</summary>
    public class RuntimeAnimatorController : Object
    {
        internal readonly List<AnimationClip> m_Clips = new List<AnimationClip>();

        /// <summary>The clip that plays for the state of that name, or null when there is no such state.</summary>
        internal virtual AnimationClip ClipOfState(string state)
        {
            foreach (AnimationClip c in m_Clips)
            {
                if (c != null && c.name == state)
                {
                    return c;
                }
            }
            return null;
        }
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>The clip that replaces the controller's clip of that name (the original when none does).</summary>
        public AnimationClip this[string name]
        {
            get
            {
                AnimationClip clip;
                if (m_Overrides.TryGetValue(name, out clip) && clip != null)
                {
                    return clip;
                }
                return runtimeAnimatorController != null ? runtimeAnimatorController.ClipOfState(name) : null;
            }
            set
            {
                if (value == null)
                {
                    m_Overrides.Remove(name);
                }
                else
                {
                    m_Overrides[name] = value;
                }
            }
        }

        internal override AnimationClip ClipOfState(string state)
        {
            return runtimeAnimatorController != null && runtimeAnimatorController.ClipOfState(state) != null ? this[state] : null;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_NormalizedTime;
        internal float m_Length;
        internal float m_Speed;

        public bool IsName(string name) { return m_Name != null && (m_Name == name || "Base Layer." + m_Name == name); }
        public float normalizedTime { get { return m_NormalizedTime; } }
    }

    public class Animator : Behaviour
    {
        string m_State;
        float m_StateTime;
        float m_SyncedAt;
        float m_Speed = 1f;

        [field: SerializeField] public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public float speed
        {
            get { return m_Speed; }
            set
            {
                Sync();
                m_Speed = value;
            }
        }

        /// <summary>Folds the game time passed while active and enabled into the state's time.</summary>
        void Sync()
        {
            if (isActiveAndEnabled)
            {
                m_StateTime += (Time.time - m_SyncedAt) * m_Speed;
            }
            m_SyncedAt = Time.time;
        }

        void Stop()
        {
            m_StateTime += (Time.time - m_SyncedAt) * m_Speed;
            m_SyncedAt = Time.time;
        }

        internal override void OnActivated() { m_SyncedAt = Time.time; }

        internal override void OnDeactivated()
        {
            if (enabled)
            {
                Stop();
            }
        }

        internal override void OnEnabledChanged(bool value)
        {
            if (value)
            {
                m_SyncedAt = Time.time;
            }
            else
            {
                Stop();
            }
        }

        AnimationClip Clip(string state)
        {
            return runtimeAnimatorController != null && state != null ? runtimeAnimatorController.ClipOfState(state) : null;
        }

        /// <summary>
        /// Goes to the named state at normalizedTime; with no time given, a state already playing
        /// goes on and another starts from its beginning.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            AnimationClip clip = Clip(stateName);
            if (clip == null)
            {
                Debug.LogWarning("Animator.GotoState: State could not be found");
                return;
            }
            Sync();
            if (float.IsNegativeInfinity(normalizedTime))
            {
                if (m_State == stateName)
                {
                    return;
                }
                normalizedTime = 0f;
            }
            m_State = stateName;
            m_StateTime = normalizedTime * clip.length;
        }

        /// <summary>Goes to the named state from its beginning (the blend itself is not modelled).</summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
        {
            Play(stateName, layer, float.IsNegativeInfinity(normalizedTimeOffset) ? 0f : normalizedTimeOffset);
        }

        /// <summary>Advances the current state by deltaTime at the animator's speed.</summary>
        public void Update(float deltaTime)
        {
            Sync();
            m_StateTime += deltaTime * m_Speed;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Sync();
            AnimationClip clip = Clip(m_State);
            float length = clip != null ? clip.length : 0f;
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_Name = m_State;
            info.m_Length = length;
            info.m_Speed = m_Speed;
            info.m_NormalizedTime = length > 0f ? m_StateTime / length : 0f;
            return info;
        }
    }
}

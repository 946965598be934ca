// Stand-in for Unity (UnityEngine): Animator and Animation holding their parameters and states; nothing is animated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public sealed class AnimationEvent
    {
        public string stringParameter { get; set; } = "";
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public string functionName { get; set; } = "";
        public float time { get; set; }
    }

    public sealed class Animator : Behaviour
    {
        private readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        private readonly Dictionary<int, int> m_State = new Dictionary<int, int>();

        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "")
                {
                    h = (h ^ c) * 16777619;
                }
                return h;
            }
        }

        public void SetBool(string name, bool value) => m_Parameters[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => m_Parameters[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => m_Parameters.TryGetValue(id, out object v) && v is bool b && b;
        public void SetInteger(string name, int value) => m_Parameters[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => m_Parameters[id] = value;
        public void SetFloat(string name, float value) => m_Parameters[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => m_Parameters[id] = value;
        /// <summary>
        /// A trigger here stays set until ResetTrigger is called; in Unity, a transition that uses
        /// the trigger clears it.
        /// </summary>
        public void SetTrigger(string name) => m_Parameters[StringToHash(name)] = true;
        public void SetTrigger(int id) => m_Parameters[id] = true;
        public void ResetTrigger(string name) => m_Parameters[StringToHash(name)] = false;
        public void ResetTrigger(int id) => m_Parameters[id] = false;

        public void Play(string stateName) => Play(StringToHash(stateName), -1, 0f);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, 0f);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash) => Play(stateNameHash, -1, 0f);
        public void Play(int stateNameHash, int layer) => Play(stateNameHash, layer, 0f);

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_State[Math.Max(0, layer)] = stateNameHash;
        }
    }

    public sealed class AnimationState
    {
        public string name { get; internal set; } = "";
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float length => clip != null ? clip.length : 0f;
    }

    // Legacy Animation: a state for each clip name asked for; a played state runs for its clip's length.
    public sealed class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();
        private AnimationState m_Playing;
        private float m_PlayStart;

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        /// <summary>
        /// Only Loop runs without end here; in Unity, PingPong and ClampForever states also keep
        /// playing.
        /// </summary>
        public bool isPlaying => m_Playing != null && (m_Playing.wrapMode == WrapMode.Loop || Time.time - m_PlayStart < m_Playing.length);

        public AnimationState this[string name]
        {
            // Unity gives null for a name with no clip; this stub instead makes and keeps a state
            // with a new clip of that name.
            get
            {
                AnimationState s = m_States.Find(x => x.name == name);
                if (s == null)
                {
                    AnimationClip c = clip != null && clip.name == name ? clip : new AnimationClip { name = name };
                    s = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode };
                    m_States.Add(s);
                }
                return s;
            }
        }

        public bool Play() => Play(clip != null ? clip.name : "");

        /// <summary>
        /// Always returns true; Unity returns false when no clip has that name, and Play() with no
        /// default clip likewise fails there.
        /// </summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            m_Playing = s;
            m_PlayStart = Time.time;
            s.enabled = true;
            s.time = 0f;
            return true;
        }

        public bool IsPlaying(string name) => isPlaying && m_Playing.name == name;

        /// <summary>
        /// Unity also rewinds a stopped animation to its start; here its time is left as it was.
        /// </summary>
        public void Stop()
        {
            if (m_Playing != null)
            {
                m_Playing.enabled = false;
            }
            m_Playing = null;
        }

        public void Stop(string name)
        {
            if (m_Playing != null && m_Playing.name == name)
            {
                Stop();
            }
        }

        public void Rewind()
        {
            foreach (AnimationState s in m_States)
            {
                s.time = 0f;
            }
            m_PlayStart = Time.time;
        }

        public void Rewind(string name)
        {
            this[name].time = 0f;
            if (m_Playing != null && m_Playing.name == name)
            {
                m_PlayStart = Time.time;
            }
        }

        public IEnumerator GetEnumerator() => m_States.GetEnumerator();
    }

    [Serializable]
    public struct Keyframe
    {
        public Keyframe(float time, float value)
            : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }

        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    // Evaluated by Hermite interpolation between keys, as Unity does.
    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] m_Keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys ?? new Keyframe[0];
            Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time));
        }

        public AnimationCurve()
            : this(new Keyframe[0])
        {
        }

        public float Evaluate(float time)
        {
            if (m_Keys.Length == 0)
            {
                return 0f;
            }
            if (time <= m_Keys[0].time)
            {
                return m_Keys[0].value;
            }
            for (int i = 0; i < m_Keys.Length - 1; i++)
            {
                Keyframe a = m_Keys[i], b = m_Keys[i + 1];
                if (time <= b.time)
                {
                    float dt = b.time - a.time;
                    float t = dt > 0f ? (time - a.time) / dt : 0f;
                    float t2 = t * t, t3 = t2 * t;
                    return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
                }
            }
            return m_Keys[m_Keys.Length - 1].value;
        }
    }
}

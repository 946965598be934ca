// Stand-in for Unity (UnityEngine): Animator and Animation holding their parameters and states; nothing is animated.
using System;
using System.Collections;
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

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate,
        CullUpdateTransforms,
        CullCompletely
    }

    public sealed class AnimationClip : Object
    {
        private readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool isLooping => wrapMode == WrapMode.Loop;
        public AnimationEvent[] events
        {
            get { return m_Events.ToArray(); }
            set { m_Events.Clear(); m_Events.AddRange(value); }
        }

        public void AddEvent(AnimationEvent evt) => m_Events.Add(evt);
    }

    public sealed class AnimationEvent
    {
        public string stringParameter { get; set; } = "";
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public string functionName { get; set; } = "";
        public float time { get; set; }
        public SendMessageOptions messageOptions { get; set; }
        public AnimationState animationState { get; internal set; }
        public bool isFiredByAnimator => false;
        public bool isFiredByLegacy => false;
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash;
        internal float m_NormalizedTime;
        internal float m_Length;

        public int fullPathHash => m_Hash;
        public int shortNameHash => m_Hash;
        public float normalizedTime => m_NormalizedTime;
        public float length => m_Length;
        public float speed => 1f;
        public bool loop => false;
        public bool IsName(string name) => Animator.StringToHash(name) == m_Hash;
    }

    public sealed class Animator : Behaviour
    {
        private readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        private readonly Dictionary<int, int> m_State = new Dictionary<int, int>();
        private readonly Dictionary<int, float> m_StateStart = new Dictionary<int, float>();

        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool keepAnimatorStateOnDisable { get; set; }
        public bool isInitialized => true;
        public int layerCount => 1;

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
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => m_Parameters.TryGetValue(id, out object v) && v is int i ? i : 0;
        public void SetFloat(string name, float value) => m_Parameters[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => m_Parameters[id] = value;
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => m_Parameters.TryGetValue(id, out object v) && v is float f ? f : 0f;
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
            int l = Math.Max(0, layer);
            m_State[l] = stateNameHash;
            m_StateStart[l] = Time.time;
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => Play(stateName, layer);
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) => Play(stateName);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // Nothing is animated, so a state that was played has already run to its end.
            m_State.TryGetValue(layerIndex, out int hash);
            return new AnimatorStateInfo { m_Hash = hash, m_NormalizedTime = m_State.ContainsKey(layerIndex) ? 1f : 0f, m_Length = 0f };
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default(AnimatorStateInfo);
        public bool IsInTransition(int layerIndex) => false;
        public bool HasState(int layerIndex, int stateID) => true;

        public void Rebind()
        {
            m_Parameters.Clear();
            m_State.Clear();
            m_StateStart.Clear();
        }

        public void Update(float deltaTime)
        {
        }

        public void SetLayerWeight(int layerIndex, float weight)
        {
        }

        public float GetLayerWeight(int layerIndex) => layerIndex == 0 ? 1f : 0f;
    }

    public sealed class AnimationState
    {
        public string name { get; set; } = "";
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float normalizedSpeed { get; set; } = 1f;
        public float length => clip != null ? clip.length : 0f;
        public int layer { get; set; }
    }

    // Legacy Animation: clips by name with their states; Play marks a state playing for the clip's length.
    public sealed class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();
        private AnimationState m_Playing;
        private float m_PlayStart;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimatorCullingMode cullingType { get; set; }

        public bool isPlaying => m_Playing != null && (m_Playing.wrapMode == WrapMode.Loop || Time.time - m_PlayStart < m_Playing.length);

        public AnimationState this[string name] => m_States.Find(s => s.name == name);

        public int GetClipCount() => m_States.Count;

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_States.Add(new AnimationState { name = newName, clip = clip, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }

        public void RemoveClip(string clipName) => m_States.RemoveAll(s => s.name == clipName);

        public void RemoveClip(AnimationClip clip) => m_States.RemoveAll(s => s.clip == clip);

        public AnimationClip GetClip(string name) => this[name]?.clip;

        public bool Play() => Play(clip != null ? clip.name : (m_States.Count > 0 ? m_States[0].name : null), PlayMode.StopSameLayer);
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = animation == null ? null : this[animation];
            if (s == null && clip != null && clip.name == animation)
            {
                AddClip(clip, animation);
                s = this[animation];
            }
            if (s == null)
            {
                return false;
            }
            m_Playing = s;
            m_PlayStart = Time.time;
            s.enabled = true;
            s.time = 0f;
            return true;
        }

        public AnimationState PlayQueued(string animation) => Play(animation) ? this[animation] : null;

        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);

        public bool IsPlaying(string name) => isPlaying && m_Playing.name == name;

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
            AnimationState s = this[name];
            if (s != null)
            {
                s.time = 0f;
            }
        }

        public void Sample()
        {
        }

        public IEnumerator GetEnumerator() => m_States.GetEnumerator();
    }

    [Serializable]
    public struct Keyframe
    {
        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            inTangent = 0f;
            outTangent = 0f;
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

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set { m_Keys = value ?? new Keyframe[0]; Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); }
        }

        public int length => m_Keys.Length;
        public Keyframe this[int index] => m_Keys[index];
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => Linear(timeStart, value, timeEnd, value);

        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));

        public int AddKey(Keyframe key)
        {
            List<Keyframe> list = new List<Keyframe>(m_Keys) { key };
            keys = list.ToArray();
            return Array.IndexOf(m_Keys, key);
        }

        public void RemoveKey(int index)
        {
            List<Keyframe> list = new List<Keyframe>(m_Keys);
            list.RemoveAt(index);
            m_Keys = list.ToArray();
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
            Keyframe last = m_Keys[m_Keys.Length - 1];
            if (time >= last.time)
            {
                return last.value;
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
            return last.value;
        }
    }
}

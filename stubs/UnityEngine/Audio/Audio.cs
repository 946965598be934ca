// Stand-in for Unity (UnityEngine, UnityEngine.Audio): audio components and mixers holding their state; no sound is played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        private AudioClip()
        {
        }

        public float length => frequency > 0 ? (float)samples / frequency : 0f;
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public enum AudioDataLoadState
    {
        Unloaded,
        Loading,
        Loaded,
        Failed
    }

    // Keeps what is played and when, so isPlaying and time follow the clip's length.
    public sealed class AudioSource : Behaviour
    {
        private float m_StartedAt = -1f;
        private float m_Volume = 1f;

        public AudioClip clip { get; set; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool ignoreListenerPause { get; set; }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public float time
        {
            get { return m_StartedAt < 0f ? 0f : Time.time - m_StartedAt; }
            set { m_StartedAt = Time.time - value; }
        }

        public bool isPlaying => m_StartedAt >= 0f && !isPaused && (loop || clip == null || time < clip.length);
        internal bool isPaused;

        public void Play()
        {
            m_StartedAt = Time.time;
            isPaused = false;
        }

        /// <summary>
        /// This stub ignores the delay and starts at once, unlike Unity, which holds the start back
        /// by that many samples.
        /// </summary>
        public void Play(ulong delay) => Play();

        /// <summary>
        /// This stub has an empty body and leaves isPlaying untouched, unlike Unity, which plays
        /// the clip over the source's own playback.
        /// </summary>
        public void PlayOneShot(AudioClip shot)
        {
        }

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
        }

        public void Stop()
        {
            m_StartedAt = -1f;
            isPaused = false;
        }

        public void Pause()
        {
            isPaused = true;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; internal set; }
    }

    // Exposed parameters keep the values set on them.
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> m_Parameters = new Dictionary<string, float>();

        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        public bool SetFloat(string name, float value)
        {
            m_Parameters[name] = value;
            return true;
        }

        /// <summary>
        /// This stub returns true with 0 for a name never set, unlike Unity, which returns false
        /// for a parameter that is not exposed.
        /// </summary>
        public bool GetFloat(string name, out float value)
        {
            if (m_Parameters.TryGetValue(name, out value))
            {
                return true;
            }
            value = 0f;
            return true;
        }

        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            return new[] { new AudioMixerGroup { name = subPath ?? "Master", audioMixer = this } };
        }
    }

    public enum AudioMixerUpdateMode
    {
        Normal,
        UnscaledTime
    }
}

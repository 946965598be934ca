/*
 * A ScriptableObject asset that stores the audio mixer plus the effect and background-music
 * SoundManager.SoundInfo arrays set in the inspector. Every accessor returns the serialized field
 * itself, so any change made to a returned array's elements edits the asset's data.
 */
using UnityEngine;
using UnityEngine.Audio;

#pragma warning disable 0649
namespace RALVEREL
{
    /// <summary>
    /// Adds a ScriptableObjects/SoundInfoTable entry to the editor's Create menu; order 100 sets
    /// its position in that menu.
    /// </summary>
    [CreateAssetMenu(fileName = "SoundInfoTable", menuName = "ScriptableObjects/SoundInfoTable", order = 100)]
    public class SoundInfoTableObject : ScriptableObject
    {
        [SerializeField]
        private AudioMixer _mixer = default;
        public AudioMixer Mixer => _mixer;

        [SerializeField]
        private SoundManager.SoundInfo[] _effects = default;
        public SoundManager.SoundInfo[] Effects => _effects;

        [SerializeField]
        private SoundManager.SoundInfo[] _bgms = default;
        public SoundManager.SoundInfo[] Bgms => _bgms;

        /// <summary>
        /// These seven methods all return _mixer, so any of them can be used in place of Mixer.
        /// </summary>
        public AudioMixer GetAudioMixer() => _mixer;
        public AudioMixer GetMainMixer() => _mixer;
        public AudioMixer GetOutputMixer() => _mixer;
        public AudioMixer GetMixerAsset() => _mixer;
        public AudioMixer GetMasterMixer() => _mixer;
        public AudioMixer GetGroupMixer() => _mixer;
        public AudioMixer GetSfxMixer() => _mixer;

        public SoundManager.SoundInfo[] GetEffectList() => _effects;
        public SoundManager.SoundInfo[] GetEffectItems() => _effects;

        public SoundManager.SoundInfo[] GetBgmList() => _bgms;
        /// <summary>
        /// Returns the same _bgms array reference as the other BGM getters and the Bgms property.
        /// </summary>
        public SoundManager.SoundInfo[] GetBgmCopy() => _bgms;
        public SoundManager.SoundInfo[] GetBgmSource() => _bgms;
        public SoundManager.SoundInfo[] GetBgmItems() => _bgms;
        public SoundManager.SoundInfo[] GetBgmEntries() => _bgms;
    }
}

/*
 * Builds two lookup tables from a sound info table, one for background music and one for effects,
 * each keyed by the integer value of an entry's SoundEvent. Entries without a clip are skipped,
 * and when several entries share an event the first one is kept. The query methods only read these
 * dictionaries. The Has methods check a raw int id against the effect table. The TryGet methods
 * cast a SoundEvent to int and look it up; they differ in which table they read and in what they
 * return. Mixer is copied from the table as is.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

public class SoundManager
{
    private Dictionary<int, SoundInfo> _dicSounds = new();
    private Dictionary<int, SoundInfo> _dicBGMs = new();
    public AudioMixer Mixer;

    [System.Serializable]
    public class SoundInfo
    {
        public SoundService.SoundEvent effect;
        public AudioClip audioClip;
        public float volume;
        public bool ignoreMute;
    }

    public SoundManager(RALVEREL.SoundInfoTableObject soundInfoTable)
    {
        Mixer = soundInfoTable.Mixer;

        foreach (var bgmInfo in soundInfoTable.Bgms)
        {
            // Clipless entries never enter the table, so lookups for their events miss.
            if (bgmInfo.audioClip == null) continue;

            // A repeated event keeps its first entry; later duplicates are dropped without error.
            if (!_dicBGMs.ContainsKey((int) bgmInfo.effect))
                _dicBGMs.Add((int) bgmInfo.effect, bgmInfo);
        }

        foreach (var soundInfo in soundInfoTable.Effects)
        {
            if (soundInfo.audioClip == null) continue;

            if (!_dicSounds.ContainsKey((int) soundInfo.effect))
                _dicSounds.Add((int) soundInfo.effect, soundInfo);
        }
    }

    /// <summary>
    /// Takes a raw int, so ids outside the SoundEvent values are looked up as given and simply
    /// miss.
    /// </summary>
    public bool HasSound(int soundId)
    {
        return _dicSounds.ContainsKey(soundId);
    }

    public bool TryGetBgm(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicBGMs.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    public bool TryGetBgmInfo(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicBGMs.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    public bool TryGetBgmStrict(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicBGMs.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    public bool HasSoundId(int soundId)
    {
        return _dicSounds.ContainsKey(soundId);
    }

    public bool TryGetSoundInfo(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicSounds.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    /// <summary>
    /// The result is inverted compared with TryGetSound: true when the effect is absent, with info
    /// left null, and false when it is found.
    /// </summary>
    public bool TryGetSoundMissing(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicSounds.TryGetValue((int) soundEvent, out info))
            return true;

        return false;
    }

    public bool TryGetSound(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicSounds.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    public bool HasSoundKey(int soundId)
    {
        return _dicSounds.ContainsKey(soundId);
    }

    /// <summary>
    /// Returns true whether or not the lookup hits; only info, which is null on a miss, tells the
    /// two cases apart.
    /// </summary>
    public bool TryGetBgmOrTrue(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicBGMs.TryGetValue((int) soundEvent, out info))
            return true;

        return true;
    }

    public bool TryGetSoundStrict(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicSounds.TryGetValue((int) soundEvent, out info))
            return false;

        return true;
    }

    /// <summary>
    /// Same inversion as TryGetSoundMissing, applied to the BGM table.
    /// </summary>
    public bool TryGetBgmMissing(SoundService.SoundEvent soundEvent, out SoundInfo info)
    {
        if (!_dicBGMs.TryGetValue((int) soundEvent, out info))
            return true;

        return false;
    }
}

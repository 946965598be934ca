/*
 * Holds a fixed pool of SoundPlayer slots, each wrapping its own AudioSource added to one
 * GameObject, and stops or mutes them as a group. Initialize must run before any other member,
 * because the slot array is null until then. Subclasses choose a slot in PlaySound and return a
 * token. StopSound with that token stops only the slots whose effect and token both match, while
 * StopSound without a token stops every playing slot with that effect.
 */
using UnityEngine;
using UnityEngine.Audio;

public abstract class SoundPlayerBase
{
    protected int _size;
    protected SoundPlayer[] _soundSlots;

    public abstract long PlaySound(SoundManager.SoundInfo sound);
    
    public void StopSound(SoundManager.SoundInfo sound, long token)
    {
        foreach (var slot in _soundSlots)
        {
            if (slot.isPlaying && slot.Effect == sound.effect && slot.Token == token)
            {
                slot.Stop();
            }
        }
    }

    public void StopSound(SoundManager.SoundInfo sound)
    {
        foreach (var slot in _soundSlots)
        {
            if (slot.isPlaying && slot.Effect == sound.effect)
            {
                slot.Stop();
            }
        }
    }
    
    public void Initialize(int size, ITimestampProvider playType, AudioMixerGroup mixer, GameObject soundPlayerObject, bool isStart, bool isLoop, bool isMuted)
    {
        _size = size;
        _soundSlots = new SoundPlayer[size];
        for (int i = 0; i < _size; i++)
        {
            _soundSlots[i] = new SoundPlayer(soundPlayerObject.AddComponent<AudioSource>(), mixer, playType, isStart, isLoop, isMuted);
        }
    }
    
    public void SetMuted(bool isMute)
    {
        foreach (var slot in _soundSlots)
        {
            slot.SetMute(isMute);
        }
    }

    public void StopAll()
    {
        foreach (var slot in _soundSlots)
        {
            slot.Stop();
        }
    }
}

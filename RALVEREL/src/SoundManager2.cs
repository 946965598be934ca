/*
 * Routes audio through two channels: a single-slot music channel on the mixer's "Master/Music"
 * group and a ten-slot pool for one-shot effects on "Master/OneShot". Each play variant passes the
 * clip unchanged to its channel and returns that channel's long handle, which StopOneShotAt and
 * StopOneShotDelayed take to stop one instance. ResetChannels, Shutdown, ClearAll and StopAll all
 * stop both channels, and SetMuted passes the mute flag to both.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using Object = UnityEngine.Object;

public class SoundManager2
{
    private SoundChannel _musicChannel = new SoundChannel();
    private SoundSlotPool _oneShotChannel = new SoundSlotPool();

    /// <summary>
    /// The channels exist from their field initializers before Initialize runs here.
    /// FindMatchingGroups(...)[0] takes the first match, so a mixer without either group makes the
    /// constructor throw IndexOutOfRangeException.
    /// </summary>
    public SoundManager2(ITimestampProvider timestampProvider, AudioMixer audioMixer, GameObject managerGameObject, bool isMute)
    {
        _musicChannel.Initialize(1, timestampProvider,
            audioMixer.FindMatchingGroups("Master/Music")[0], managerGameObject, false, false,isMute);
        _oneShotChannel.Initialize(10, timestampProvider,
            audioMixer.FindMatchingGroups("Master/OneShot")[0], managerGameObject, false, false,isMute);
    }

    public void ResetChannels()
    {
        _musicChannel.StopAll();
        _oneShotChannel.StopAll();
    }

    public void Shutdown()
    {
        _musicChannel.StopAll();
        _oneShotChannel.StopAll();
    }

    public void ClearAll()
    {
        _musicChannel.StopAll();
        _oneShotChannel.StopAll();
    }

    /// <summary>
    /// PlayMusicTrack, PlayMusicOnce, PlayMusicQueued and PlayMusicLooped make this same call, so
    /// none of them sets looping or queueing itself.
    /// </summary>
    public long PlayMusic(SoundManager.SoundInfo clip)
    {
        return _musicChannel.PlaySound(clip);
    }

    public long PlayMusicTrack(SoundManager.SoundInfo clip)
    {
        return _musicChannel.PlaySound(clip);
    }

    public long PlayMusicOnce(SoundManager.SoundInfo clip)
    {
        return _musicChannel.PlaySound(clip);
    }

    public long PlayMusicQueued(SoundManager.SoundInfo clip)
    {
        return _musicChannel.PlaySound(clip);
    }

    public long PlayMusicLooped(SoundManager.SoundInfo clip)
    {
        return _musicChannel.PlaySound(clip);
    }

    public void StopMusic(SoundManager.SoundInfo clip)
    {
        _musicChannel.StopSound(clip);
    }

    public void StopMusicTrack(SoundManager.SoundInfo clip)
    {
        _musicChannel.StopSound(clip);
    }


    public long PlayOneShot(SoundManager.SoundInfo clip)
    {
        return _oneShotChannel.PlaySound(clip);
    }

    public long PlayOneShotSound(SoundManager.SoundInfo clip)
    {
        return _oneShotChannel.PlaySound(clip);
    }

    public void StopOneShot(SoundManager.SoundInfo clip)
    {
        _oneShotChannel.StopSound(clip);
    }

    /// <summary>
    /// StopOneShotDelayed makes the same call with no delay of its own; both pass the handle from
    /// PlayOneShot to stop that one instance.
    /// </summary>
    public void StopOneShotAt(SoundManager.SoundInfo clip, long ID)
    {
        _oneShotChannel.StopSound(clip, ID);
    }

    public void StopOneShotDelayed(SoundManager.SoundInfo clip, long ID)
    {
        _oneShotChannel.StopSound(clip, ID);
    }

    public void SetMuted(bool isMute)
    {
        _musicChannel.SetMuted(isMute);
        _oneShotChannel.SetMuted(isMute);
    }

    public void StopAll()
    {
        _musicChannel.StopAll();
        _oneShotChannel.StopAll();
    }
}

/// <summary>
/// Plays the clip on the first idle slot among the first _size slots and returns that slot's
/// result, or -1 when every slot is playing.
/// </summary>
public class SoundChannel : SoundPlayerBase
{
    public override long PlaySound(SoundManager.SoundInfo soundInfo)
    {
        for (int i = 0; i < _size; i++)
        {
            if (!_soundSlots[i].isPlaying)
            {
                return _soundSlots[i].PlayClip(soundInfo);
            }
        }
        return -1L;
    }
}

/// <summary>
/// Plays the sound on the first slot among the first _size that is not playing, or returns -1 when
/// all are busy.
/// </summary>
public class SoundSlotPool : SoundPlayerBase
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

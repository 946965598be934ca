/*
 * Plays a serialized sound event through the OptionsManager singleton's Sound service. Each play
 * is tagged with a stored long index that stays -1 until one of the three identical setters
 * changes it.
 */
using UnityEngine;

using GameSound = Singleton2<OptionsManager>;

namespace RALVEREL
{
    public class PlaySound : MonoBehaviour
    {
        [SerializeField] private SoundService.SoundEvent _effect;

        private long _gcIndex = -1;
        private bool _enabled = true;

        public void SetEnable(bool b)
        {
            _enabled = b;
        }

        public void SetGcIndex(long iGcIndex)
        {
            _gcIndex = iGcIndex;
        }

        public void AssignGcIndex(long iGcIndex)
        {
            _gcIndex = iGcIndex;
        }

        public void ApplyGcIndex(long iGcIndex)
        {
            _gcIndex = iGcIndex;
        }

        public void Play()
        {
            // When disabled, both play methods do nothing. Play uses PlayInfoData, while
            // TriggerSound uses the one-shot variant with the same event and index.
            if (_enabled)
                GameSound.Instance.Sound.PlayInfoData(_effect, _gcIndex);
        }

        public void TriggerSound()
        {
            if (_enabled)
                GameSound.Instance.Sound.PlayInfoDataOneShot(_effect, _gcIndex);
        }
    }
}

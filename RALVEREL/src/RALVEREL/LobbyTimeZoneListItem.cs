/*
 * Represents one selectable row in the lobby time-zone list. It exposes its button, tracks a
 * selected flag mirrored by a pair of on/off objects, and writes one UTC offset label into each of
 * its text fields.
 */
using System.Runtime.CompilerServices;

namespace RALVEREL
{
    public class LobbyTimeZoneListItem : UIMonoBehaviour
    {
        [UnityEngine.SerializeField]
        private GGButtonEx3 _button;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text[] _utcTexts;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _onObj;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _offObj;
        private bool _isSelected;

        public GGButtonEx3 Button
        {
            get
            {
                return _button;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            private set
            {
                _isSelected = value;
            }
        }

        public void SetSelected(bool selected)
        {
            // The flag and the two objects are set together, so exactly one of _onObj and _offObj
            // is visible and it always agrees with IsSelected.
            IsSelected = selected;
            _offObj.SetActive(!selected);
            _onObj.SetActive(selected);
        }

        public void Disp(short utcOffset)
        {
            UnityEngine.UI.Text[] array = _utcTexts;
            foreach (UnityEngine.UI.Text txt in array)
            {
                // Every text in _utcTexts receives the same label, built from the given offset by
                // TimeHelpers.ToUtcOffsetLabel.
                txt.text = TimeHelpers.ToUtcOffsetLabel(utcOffset);
            }
        }
    }
}

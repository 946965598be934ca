/*
 * Table-selector button for a slot or casino entry in the multi-table view. Initialize gives it a
 * table index and a click callback, and each click reports that index back. Refresh reads the
 * shared TableManager. It highlights the button when its index is the focused one. It fills the
 * thumbnail URL and a translated slot or casino label from the CasinoGameEntry at that index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MultiTableButton_SlotCasino : UIMonoBehaviour, IScreenView, IActivatableView
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private MultiTableButtonSlotCasinoImage _bgImage;

        [SerializeField]
        private Image _selectImage;

        [SerializeField]
        private CanvasGroup _inGroup;

        [SerializeField]
        private Text _loadFailedText;

        private int _buttonIndex;
        private Action<int> _onClick;

        private void Awake()
        {
            // Starts empty until Refresh finds an entry with a known game type.
            _loadFailedText.text = string.Empty;
        }

        // Start is called before the first frame update
        void Start()
        {
            _button.onClick.AddListener(OnClick);
        }

        #region IActivatableView
        GameObject IActivatableView.gameObject { get { return gameObject; } }
        Transform IActivatableView.transform { get { return transform; } }
        public void Initialize(int index, Action<int> onClick)
        {
            _buttonIndex = index;
            // Until this runs, _onClick is null and OnClick does nothing.
            _onClick = onClick;
        }
        #endregion IActivatableView

        #region IScreenView
        public void Refresh()
        {
            SetFocus(Singleton2<TableManager>.Instance.FocusedGCIndex == _buttonIndex);

            CasinoGameEntry data;
            // When no entry exists at this index, only the thumbnail URL is cleared; the label
            // keeps whatever text it had.
            if (!Singleton2<TableManager>.Instance.TryGetTableAt<CasinoGameEntry>(_buttonIndex, out data))
            {
                _bgImage.Url = string.Empty;
                return;
            }

            _bgImage.Url = data.ThumbnailUrl;
            switch (data.GameType)
            {
                case SlotCasinoKind.Slot:
                    _loadFailedText.text = Singleton2<LocalizationManager>.Instance.Translate("label_slot");
                    break;
                case SlotCasinoKind.Casino:
                    _loadFailedText.text = Singleton2<LocalizationManager>.Instance.Translate("label_casino");
                    break;
                default:
                    _loadFailedText.text = string.Empty;
                    break;
            }
        }
        #endregion IScreenView

        private void OnClick()
        {
            _onClick?.Invoke(_buttonIndex);
        }

        /// <summary> 포커스 지정 </summary>
        private void SetFocus(bool value)
        {
            // Unfocused buttons are dimmed to group alpha 0.8 and selection image alpha 0.6; both
            // are 1 when focused.
            _inGroup.alpha = value ? 1f : 0.8f;

            Color color = _selectImage.color;
            color.a = value ? 1f : 0.6f;
            _selectImage.color = color;
        }
    }
}

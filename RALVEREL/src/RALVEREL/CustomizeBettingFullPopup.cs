/*
 * Popup for betting settings. On confirm, each CustomizeBettingUI saves itself, the nearest-blind
 * toggle is stored as an integer, and the popup closes. Cancel closes without saving. Each time
 * the popup is shown, the toggle is reloaded from the same key.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 베팅도우미 팝업
    /// </summary>
    public class CustomizeBettingFullPopup : FullPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.CustomBettingPopup;
        [SerializeField] private Toggle _nearestBlindToggle;

        [SerializeField] private CustomizeBettingUI[] _bettingUis = null;

        [SerializeField] private Button _buttonConfirm = null;
        [SerializeField] private Button _buttonCancel = null;

        private void OnClickConfirm()
        {
            foreach (var bettingUI in _bettingUis)
            {
                bettingUI.Save();
            }

            // The stored value is inverted: 0 means the toggle is on, so a key that was never set
            // (read with default 0) shows the toggle on; confirm writes 0 when it is on and 1 when
            // it is off.
            PrefsStore.SetInt("custom_bet_nearest_blind", _nearestBlindToggle.isOn ? 0 : 1);
            OnClickClose();
        }

        protected override void Awake()
        {
            base.Awake();

            _buttonCancel.onClick.AddListener(OnClickClose);
            _buttonConfirm.onClick.AddListener(OnClickConfirm);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _nearestBlindToggle.isOn = PrefsStore.GetInt("custom_bet_nearest_blind", 0) == 0;
            return true;
        }
    }
}

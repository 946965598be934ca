/*
 * Popup where the player edits custom betting amounts; confirming saves each CustomizeBettingUI
 * and the nearest-blind toggle to PrefsStore, and showing reloads the toggle.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CustomizeBettingPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private Toggle _nearestBlindToggle;

        [SerializeField]
        private CustomizeBettingUI[] _bettingUis;

        public override PopupType2 PopupType => PopupType2.CustomBettingPopup;

        protected override void HandleConfirm()
        {
            base.HandleConfirm();
            CustomizeBettingUI[] bettingUis = _bettingUis;
            foreach (CustomizeBettingUI betUi in bettingUis)
            {
                betUi.Save();
            }

            // Stored inverted: on is written as 0 and ShowPopup reads 0 as on, so an unset key
            // (default 0) shows the toggle on.
            PrefsStore.SetInt("custom_bet_nearest_blind", _nearestBlindToggle.isOn ? 0 : 1);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            _nearestBlindToggle.isOn = PrefsStore.GetInt("custom_bet_nearest_blind", 0) == 0;
            return true;
        }
    }
}

/*
 * Shows the slot-casino offer-complete popup. On show it requests the casino-chip balance,
 * activates the lobby's open event with 0, resets the rect offsets and plays the popup sound. On a
 * close click it plays a click sound, closes, then sends a user-config update for the casino event
 * reward popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoOfferCompletePopup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private Text casinoChipsValueText;

        public override PopupType2 PopupType
        {
            get { return PopupType2.SlotCasinoOfferComplete; }
        }

        public override bool ShowPopup()
        {
            CurrencyFlags currency = CurrencyFlags.casino_chip;
            NetworkHub.Sender.GetBalance(currency);
            ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.Activate(0L);
            base.ShowPopup();
            RectTransform rectTransform = transform.GetComponent<RectTransform>();
            if (!ReferenceEquals(rectTransform, null))
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }
            // This check runs after base.ShowPopup, the balance request and the event activation.
            // A null _vParam leaves those steps done but returns false and skips the sound.
            if (_vParam == null)
            {
                Logger.LogError("SlotCasinoOfferCompletePopup", "ShowPopup - _vParam is null");
                return false;
            }
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
            return true;
        }

        public override void ClosePopup(bool immediate = false)
        {
            // A null gameObject is logged and the base close is not called.
            if (gameObject == null)
            {
                Logger.LogError("SlotCasinoOfferCompletePopup", "ClosePopup - gameObject is null");
                return;
            }
            base.ClosePopup(immediate);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup(false);
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_casino_event_reward_popup, "", 0);
        }
    }
}

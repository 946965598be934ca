/*
 * Shows a grouped count taken from the popup's parameters and, on close, refreshes a balance and
 * may rearrange queued lobby notices. ShowPopup runs the base show and resets the panel's offsets,
 * then returns false if no parameters were set. Otherwise it fills the text from the "cnt" value
 * and plays the popup sound. OnClickClose plays a click, requests a balance for one currency and
 * closes. Only when "is_reward_casino_chip" is true does it replace any casino offer,
 * completed-offer and trial notices with a single completed-offer entry.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MembershipLoyaltyBonusPopup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private Text _text;

        public override PopupType2 PopupType => PopupType2.MembershipLoyaltyBonusPopup;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            var popupPanel = transform.GetComponent<RectTransform>();
            if (popupPanel != null)
            {
                UiTextHelpers.ResetOffsets(popupPanel);
            }


            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }
            _text.text = NumberFormatting.FormatGroupedLong(_vParam.GetInt("cnt"));

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup);
            return true;
        }

        public override void ClosePopup(bool prevAppear = false)
        {
            if (gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(prevAppear);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);

            NetworkHub.Sender.GetBalance(CurrencyFlags.stage_final_ticket);

            ClosePopup(); 
            if (_vParam.IsTrue("is_reward_casino_chip") && _vParam.IsTrue("is_reward_casino_chip"))
            {
                // All three keys are removed before the add, so only one casino_offer_complete
                // entry stays queued even if one was already present.
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.casino_offer_complete, Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted));
            }
        }
    }
}

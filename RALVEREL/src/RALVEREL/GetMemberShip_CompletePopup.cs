/*
 * Shows the popup that confirms a membership change. ShowPopup reads "complete_type" from _vParam
 * to pick the localized title and description, and reads "membership" to pick the card sprite. It
 * also stores the KYC flag for later. ClosePopup clears the trial info, then opens or queues
 * follow-up lobby popups based on the ticket count, the casino chip reward, the KYC flag and the
 * referral info. Finally it records a user config. The confirm button switches the main lobby tab
 * and closes the popup.
 */
using System;
using AlraNo.Script.Core;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GetMemberShip_CompletePopup : BottomPopupMonoBehaviour
    {
        [SerializeField] private Button _confirmButton;
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _descText;
        [SerializeField] private Image _memberShipImage;
        
        /// <summary>
        /// Set only in ShowPopup and read in ClosePopup. It stays false, so no KYC notice is
        /// queued, unless ShowPopup ran first.
        /// </summary>
        private bool _kycProofOfIdentityPopup;
        
        public override PopupType2 PopupType => PopupType2.GetMemberShip_CompletePopup;
        
        protected override void Start()
        {
            base.Start();
            // Registered in Start, so the button has one listener for the component's lifetime.
            _confirmButton.onClick.AddListener(onClickShowTabRelevantToPopup);
        }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            // The object cast compares the plain reference and skips UnityEngine.Object's
            // overloaded == operator.
            if ((object)rectTransform != null)
                UiTextHelpers.ResetOffsets(rectTransform);
            
            string title = string.Empty;
            string desc = string.Empty;
            
            // The integer follows the enum's declared order: 1 is Normal, 2 DowngradeReserve, 3
            // Upgrade, 4 Downgrade.
            var completeType = (MembershipCompleteType)_vParam.GetInt("complete_type");
            switch (completeType)
            {
                case MembershipCompleteType.Normal:
                    title = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_success_1");
                    desc = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_success_2");
                    break;
                case MembershipCompleteType.DowngradeReserve:
                    title = Singleton2<LocalizationManager>.Instance.Translate("title_membership_down_complete");
                    var nextDate = MembershipStatus.GetExpireDateText("-");
                    // Only the platform decides which localized template is used. The expiry date
                    // text fills its {0} slot in every case.
                    if (AppEnvironment.IsAndroid())
                        desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_aos"), nextDate);
                    else if (AppEnvironment.IsIos())
                        desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_ios"), nextDate);
                    else
                        desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_pc"), nextDate);
                    break;
                case MembershipCompleteType.Downgrade:
                    title = Singleton2<LocalizationManager>.Instance.Translate("title_membership_down_complete");
                    desc = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_down_complete");
                    break;
                case MembershipCompleteType.Upgrade:
                    title = Singleton2<LocalizationManager>.Instance.Translate("title_membership_up_complete");
                    desc = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_up_complete");
                    break;
                // None, DowngradeCancel or an unknown number throws here, before any text or
                // sprite is assigned.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The byte cast truncates, so 258 also becomes 2. A value of 2 picks the XXL card and
            // every other value picks the Standard card.
            var membershipCard =
                FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("NoCompress", (byte)_vParam.GetInt("membership") == 2 ? "ggi_membershipCard_XXL_Re" : "ggi_membershipCard_Standard_XXL_Re");
            _memberShipImage.sprite = membershipCard;
            _titleText.text = title;
            _descText.text = desc;

            // Captured now because ClosePopup needs it after the popup starts closing.
            _kycProofOfIdentityPopup = _vParam.IsTrue("kyc_proof_of_identity_popup");
            
            return true;
        }

        public override void ClosePopup(bool isByBackHotKey = false)
        {
            base.ClosePopup(isByBackHotKey);
            
            FSMonoSingleton<DataManager>.Instance._membership_trial_info = null;
            
            // The literal 1 is MembershipCompleteType.Normal. The loyalty bonus appears only after
            // a normal completion that carries "ticket_cnt", and it receives the chip reward flag
            // itself.
            if (_vParam.ContainsKey("ticket_cnt") && _vParam.GetInt("complete_type") == 1)
            {
                Singleton2<PopupManager3>.Instance.ShowLoyaltyBonus(_vParam.GetInt("ticket_cnt"), _vParam.IsTrue("is_reward_casino_chip"));
            }
            else if (_vParam.ContainsKey("is_reward_casino_chip") && _vParam.IsTrue("is_reward_casino_chip"))
            {
                // Old casino offer and trial notices are removed before the completion notice is
                // added. This leaves one casino_offer_complete entry in the lobby queue. The
                // branch runs only when the loyalty bonus was not shown.
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer);
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.casino_offer_complete);
                Singleton2<LobbyController>.Instance.MainLobby.RemoveAllByKey(PopupNoticeType.membership_trial);
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.casino_offer_complete,
                    Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted));
            }

            if (_kycProofOfIdentityPopup)
            {
                // The KYC popup is queued as a lobby notice, not opened directly. When it is
                // queued, the referral popup below is skipped.
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.KYCVerifyYourIdentity,
                     () => {
                        Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true);
                    }));
            }
            else if (FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn)
            {
                Singleton2<PopupManager3>.Instance.OpenReferAFriend(FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt);
            }
            
            // Runs on every close, whichever follow-up branch was taken.
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, "", 0);
        }

        private void onClickShowTabRelevantToPopup()
        {
            LobbyUISlideController lobby;
            // The tab only changes when a main lobby controller is found. The popup closes in
            // either case.
            if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out lobby))
                lobby.SetPage(LobbyTab.satellite_stage1, false);
            
            if ((int)MembershipCompleteType.Downgrade == _vParam.GetInt("complete_type"))
            {
                NumberFormatting.NoOp(Singleton2<PurchaseManager>.Instance.GetMembershipProductId(TicketTier.standard));
            }
            
            OnClickClose();
        }
        
        /// <summary>
        /// Members are compared as integers with "complete_type", including the literal 1 in
        /// ClosePopup. Reordering them changes which case each server value selects.
        /// </summary>
        public enum MembershipCompleteType
        {
            None,
            Normal,
            DowngradeReserve,
            Upgrade,
            Downgrade,
            DowngradeCancel,
        }
    }
}

/*
 * Drives a Unity panel that shows a redeemable chip amount and a redeem button for one payment
 * provider held in _brand. A button click only sends a redeem-before request. The server reply
 * enters through one of the public message methods, which check that the provider matches, that
 * the user has an active membership and what the KYC state is, and show a popup when the redeem is
 * blocked. Register, redeem and other result replies reset the amount to 0 and scroll to the top,
 * then refresh the text and the button. Start adds the button listener, and Reload, Refresh and
 * Show all run the same reset-then-refresh pair.
 */
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PassportPanel_Redeem : MonoBehaviour
    {
        [SerializeField]
        protected Button _redeemButton;
        [SerializeField]
        protected Text _redeemText;
        [SerializeField]
        private ScrollRect _scroll;

        /// <summary>
        /// Sent with the redeem-before request and compared with relay_client_val in the reply, so
        /// replies for another provider are ignored.
        /// </summary>
        protected PaymentProvider _brand;
        /// <summary>
        /// Formatted into _redeemText; the button is clickable only while this is greater than 0.
        /// </summary>
        protected long _redeemAmount;
        /// <summary>
        /// Localization key used for the title of each blocking popup.
        /// </summary>
        protected string _redeemTitle;

        /// <summary>
        /// Each of these three bind methods adds the same listener that Start adds, so calling any
        /// of them as well makes one click send one more request.
        /// </summary>
        protected virtual void RegisterRedeemListener()
        {
            _redeemButton.onClick.AddListener(OnRedeemButton);
        }

        protected virtual void BindRedeemClick()
        {
            _redeemButton.onClick.AddListener(OnRedeemButton);
        }

        protected virtual void BindRedeemButton()
        {
            _redeemButton.onClick.AddListener(OnRedeemButton);
        }

        /// <summary>
        /// Returns true only when the provider matches, a membership is active and the KYC state is
        /// not review, none or reject.
        /// </summary>
        protected virtual bool ValidateRedeemBefore(P_Live_Tour_Redeem_Before_RES res)
        {
            if (res.relay_client_val != (int)_brand)
            {
                return false;
            }

            // If no active membership is found (it equals the default value), a
            // membership-required popup appears and the check fails.
            if (Singleton2<UserAccount>.Instance.GetActiveMembership() == default)
            {
                Singleton2<PopupManager3>.Instance.ShowMembershipRequired(Singleton2<LocalizationManager>.Instance.Translate(_redeemTitle));
                return false;
            }

            switch (res.kyc_state)
            {
                case ReviewStatus.review:
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate(_redeemTitle), Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_pending"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);
                    return false;
                case ReviewStatus.none:
                // None and reject share one path: a Yes/No box whose Yes button opens the identity
                // verification popup.
                case ReviewStatus.reject:
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate(_redeemTitle), Singleton2<LocalizationManager>.Instance.Translate("msg_not_verified"), Singleton2<LocalizationManager>.Instance.Translate("btn_verify_id"), null, (code, data) =>
                    {
                        if (code == YesNoUnknown.Yes)
                        {
                            Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                    return false;
                // Any other KYC state lets the redeem go ahead.
                default:
                    return true;
            }
        }

        /// <summary>
        /// ResultRequest, RedeemResult and DataInfoResult all run the same reset-then-refresh pair.
        /// </summary>
        private void ResultRequest()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }

        private void RedeemResult()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }

        private void DataInfoResult()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }
#region EVENT RELATED
        /// <summary>
        /// Chooses the handler by the runtime type of the packet; packets of any other type are
        /// ignored.
        /// </summary>
        public virtual void OnRedeemNetworkMessage(tortenia.pk_encoder data) 
        {
            switch (data)
            {
                case P_Live_Tour_Redeem_Before_RES res:
                    ProcessRedeemBefore(res);
                    break;
                case P_Live_Tour_Register_RALVEREL_RES _:
                case P_Live_Tour_Redeem_Luxonpay_RES _:
                case P_Live_Tour_Redeem_Amazon_RES _:
                    ResultRequest();
                    break;
            }
        }

        /// <summary>
        /// Differs from the other entry points only in checking redeem-before replies through
        /// ValidateRedeemBefore rather than ProcessRedeemBefore.
        /// </summary>
        public virtual void ResDataInfo(tortenia.pk_encoder data)
        {
            switch (data)
            {
                case P_Live_Tour_Redeem_Before_RES res:
                    ValidateRedeemBefore(res);
                    break;
                case P_Live_Tour_Register_RALVEREL_RES _:
                case P_Live_Tour_Redeem_Luxonpay_RES _:
                case P_Live_Tour_Redeem_Amazon_RES _:
                    DataInfoResult();
                    break;
            }
        }

        public virtual void HandleRedeemNetworkMessage(tortenia.pk_encoder data)
        {
            switch (data)
            {
                case P_Live_Tour_Redeem_Before_RES res:
                    ProcessRedeemBefore(res);
                    break;
                case P_Live_Tour_Register_RALVEREL_RES _:
                case P_Live_Tour_Redeem_Luxonpay_RES _:
                case P_Live_Tour_Redeem_Amazon_RES _:
                    ResultRequest();
                    break;
            }
        }

        public virtual void OnRedeemMessageReceived(tortenia.pk_encoder data)
        {
            switch (data)
            {
                case P_Live_Tour_Redeem_Before_RES res:
                    ProcessRedeemBefore(res);
                    break;
                case P_Live_Tour_Register_RALVEREL_RES _:
                case P_Live_Tour_Redeem_Luxonpay_RES _:
                case P_Live_Tour_Redeem_Amazon_RES _:
                    RedeemResult();
                    break;
            }
        }
#endregion
        /// <summary>
        /// Runs the same provider and membership checks as ValidateRedeemBefore but with other
        /// popups, and its none and reject case returns true after showing its popup; the callers
        /// here ignore the return value.
        /// </summary>
        protected virtual bool ProcessRedeemBefore(P_Live_Tour_Redeem_Before_RES res)
        {
            if (res.relay_client_val != (int)_brand)
            {
                return false;
            }

            if (Singleton2<UserAccount>.Instance.GetActiveMembership() == default)
            {
                Singleton2<PopupManager3>.Instance.ShowMembershipRequired(Singleton2<LocalizationManager>.Instance.GetLocalizedText(_redeemTitle));
                return false;
            }

            switch (res.kyc_state)
            {
                case ReviewStatus.review:
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.Unknown, Singleton2<LocalizationManager>.Instance.Translate(_redeemTitle), Singleton2<LocalizationManager>.Instance.Translate("A"), Singleton2<LocalizationManager>.Instance.Translate("TournamentPayOutPopup"), "err_cd:{0} verifyPurchaseProcessKey:{1} productId:{2} isConfirm:{3}", null, null, SizeCategory.Small, PopupCode.Common);
                    return false;
                case ReviewStatus.none:
                case ReviewStatus.reject:
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.MAX, Singleton2<LocalizationManager>.Instance.GetLocalizedText(_redeemTitle), Singleton2<LocalizationManager>.Instance.GetLocalizedText("v"), Singleton2<LocalizationManager>.Instance.GetLocalizedText("btn_custom"), null, (code, data) =>
                    {
                        if (code == YesNoUnknown.Yes)
                        {
                            Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                        }
                    }, null, SizeCategory.Large, PopupCode.MustExitTable);
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Only sends the request; every check runs once the redeem-before reply comes back.
        /// </summary>
        private void OnRedeemButton()
        {
            NetworkHub.Sender.RedeemBeforeLiveTour(_brand);
        }

        public virtual void ReloadRedeemPanel()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }

        public virtual void RefreshAllRedeem()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }

        public virtual void Show()
        {
            ResetRedeemState();
            RefreshRedeemView();
        }

        protected virtual void Start()
        {
            _redeemButton.onClick.AddListener(OnRedeemButton);
        }

        /// <summary>
        /// The state is reset before RefreshRedeemView runs, so the view reads the zeroed amount
        /// and disables the button.
        /// </summary>
        protected virtual void ResetRedeemState()
        {
            _redeemAmount = 0;
            _scroll.verticalNormalizedPosition = 1.0f;
        }

        protected virtual void RefreshRedeemView()
        {
            // With the amount at 0 the button becomes non-interactable.
            _redeemText.text = NumberFormatting.FormatSignedChips(_redeemAmount, false, ScalingMode.NotScaled);
            _redeemButton.interactable = _redeemAmount > 0;
        }
    }
}

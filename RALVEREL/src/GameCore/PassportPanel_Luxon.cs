/*
 * Adds a Luxon-specific redeem flow on top of the shared PassportPanel_Redeem behaviour. Start
 * brands the panel and wires a keypad button; the chosen amount is written back into the inherited
 * _redeemAmount and the view is refreshed. When the base class has passed a pre-redeem server
 * response, ValidateRedeemBefore maps luxonpay_state to one popup, then resets and refreshes the
 * panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PassportPanel_Luxon : PassportPanel_Redeem
    {
        /// <summary>
        /// Clicking opens the redeem keypad; the listener is attached in Start.
        /// </summary>
        [SerializeField] private Button _keypadButton;

        /// <summary>
        /// Keypad callback: stores the chosen amount and redraws, so the view always shows the last
        /// value the keypad returned.
        /// </summary>
        private void OnRedeemAmountSelected(long amount)
        {
            _redeemAmount = amount;

            RefreshRedeemView();
        }

        protected override void Start()
        {
            // _brand and _redeemTitle are assigned only after base.Start returns, so base.Start
            // runs with whatever values they held before.
            base.Start();

            _brand = PaymentProvider.luxon;
            _redeemTitle = "title_luxon_redeem";

            // The keypad opens with the current _redeemAmount, so it starts from the last chosen
            // value.
            _keypadButton.onClick.AddListener(() =>
            {
                Singleton2<PopupManager3>.Instance.ShowRedeemKeypad(_redeemAmount, OnRedeemAmountSelected, true);
            });
        }

        protected override bool ValidateRedeemBefore(LiveTourPackets.P_Live_Tour_Redeem_Before_RES response)
        {
            // Base checks run first; if they reject the response, no Luxon popup is shown and
            // state is neither reset nor refreshed.
            var mOnRedeemBefore = base.ValidateRedeemBefore(response);
            if (!mOnRedeemBefore)
                return false;

            // Exactly one popup is shown per response, chosen by the Luxon payment state.
            switch (response.luxonpay_state)
            {
                // No Luxon request yet: a Yes/No box whose Yes opens the Luxon web view popup; any
                // other answer just closes it.
                case RequestState.none:
                    {
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                            DialogButtons.YesNo,
                            Singleton2<LocalizationManager>.Instance.Translate("title_luxon_redeem"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_luxon_request"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_connect_luxon"),
                            string.Empty,
                            (code, data) =>
                            {
                                if (code == YesNoUnknown.Yes)
                                {
                                    Singleton2<PopupManager3>.Instance.ShowLuxonWebViewPopup();
                                }
                            },
                            null,
                            SizeCategory.Small,
                            PopupCode.Common
                        );
                    }
                    break;
                // A request is already pending: an OK-only notice with no callback.
                case RequestState.ask:
                    {
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                            DialogButtons.OK,
                            Singleton2<LocalizationManager>.Instance.Translate("title_luxon_redeem"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_luxon_pending"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                            string.Empty,
                            null,
                            null,
                            SizeCategory.Small,
                            PopupCode.Common
                        );
                    }
                    break;
                // Approved: the redeem popup receives the Luxon brand and the current amount, read
                // here before ResetRedeemState runs below.
                case RequestState.success:
                    {
                        Singleton2<PopupManager3>.Instance.ShowLiveEventRedeemPopup(_brand, _redeemAmount, string.Empty, string.Empty);
                    }
                    break;
                // Rejected: same Yes/No connect prompt as the none case, but with the reject
                // message.
                case RequestState.failure:
                    {
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(
                            DialogButtons.YesNo,
                            Singleton2<LocalizationManager>.Instance.Translate("title_luxon_redeem"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_luxon_reject"),
                            Singleton2<LocalizationManager>.Instance.Translate("btn_connect_luxon"),
                            string.Empty,
                            (code, data) =>
                            {
                                if (code == YesNoUnknown.Yes)
                                {
                                    Singleton2<PopupManager3>.Instance.ShowLuxonWebViewPopup();
                                }
                            },
                            null,
                            SizeCategory.Small,
                            PopupCode.Common
                        );
                    }
                    break;
                default:
                    // Any state outside the four handled values throws, so execution never reaches
                    // the reset and refresh below.
                    throw new ArgumentOutOfRangeException();
            }


            // Runs after every handled state, including success, once its popup has been shown.
            this.ResetRedeemState();
            this.RefreshRedeemView();
            return true;
        }
    }
}

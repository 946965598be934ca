/*
 * Popup that shows the user's T-dollar balance alongside a casino chip exchange view model. On
 * enable it draws the balance and subscribes to UpdateBalance signals, which redraw it, and
 * disabling unsubscribes. Each OnIns handler unsubscribes, and all but the cash-close one refresh
 * the text first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoRedeemPopup : FullPopup<CasinoChipExchangeController>
    {
        [SerializeField]
        Text _tdollar_text;

        public override PopupType2 PopupType
        {
            get { return PopupType2.SlotCasinoRedeem; }
        }
        //---------------------------------------
        private void OnEnable()
        {
            UpdateTDollar();
            Subscribe_UpdateBalance(true);
        }
        private void OnIns_UpdateTDollar_Refresh()
        {
            UpdateTDollar();
            Subscribe_UpdateBalance(false);
        }
        private void OnDisable()
        {
            Subscribe_UpdateBalance(false);
        }
        /// <summary>
        /// Applies in-game-only top spacing when an AutoTopSpace component is present, before the
        /// base popup is shown.
        /// </summary>
        public override bool ShowPopup()
        {
            AutoTopSpace topSpace;
            if (TryGetComponent<AutoTopSpace>(out topSpace) == true)
            {
                topSpace.TrySpacing(VisibilityMode.InGameOnly);
            }
            return base.ShowPopup();
        }
        /// <summary>
        /// One method serves both directions: true registers OnSignalUpdateBalance for
        /// UpdateBalance and false removes it, keeping enable and disable paired.
        /// </summary>
        private void Subscribe_UpdateBalance(bool bSubscribe)
        {
            EventRouter.Register(bSubscribe, SignalNames.UpdateBalance, new NamedSignal.SignalHandler(OnSignalUpdateBalance));
        }
        protected override void onChangeViewModel(CasinoChipExchangeController viewModel)
        {
            base.onChangeViewModel(viewModel);
            // Binds the new view model to the first tab panel, so at least one tab panel must
            // exist.
            _tabPanels[0].BindingPanel.SetViewModel(viewModel);
        }
        private void UpdateTDollar()
        {
            // Formats the balance as unscaled chips; nothing happens if the text field is
            // unassigned.
            if (_tdollar_text != null)
            {
                _tdollar_text.text = NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.NotScaled);
            }
        }
        private void OnIns_UpdateTDollar_Deposit()
        {
            UpdateTDollar();
            Subscribe_UpdateBalance(false);
        }
        private void OnIns_UpdateBalance_Close_Cash()
        {
            Subscribe_UpdateBalance(false);
        }
        private void OnIns_UpdateTDollar_Transfer()
        {
            UpdateTDollar();
            Subscribe_UpdateBalance(false);
        }
        public void OnSignalUpdateBalance(HSVariant2 args)
        {
            UpdateTDollar();
        }
    }
}

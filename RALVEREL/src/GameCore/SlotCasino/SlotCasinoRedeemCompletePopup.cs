/*
 * Popup for a completed slot-casino redeem. It hands its dialog view model to the first tab panel.
 * When shown, it applies in-game top spacing if an AutoTopSpace is attached and requests balances
 * before the base show runs.
 */
using UnityEngine;
using UnityEngine.UI;

using RALVEREL.SlotCasino;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoRedeemCompletePopup : FullPopup<ChipsRedeemDialog>
    {
        public override PopupType2 PopupType
            => PopupType2.SlotCasinoRedeemComplete;

        protected override void onChangeViewModel(ChipsRedeemDialog viewModel)
        {
            base.onChangeViewModel(viewModel);

            _tabPanels[0].BindingPanel.SetViewModel(viewModel);
        }

        public override bool ShowPopup()
        {
            if (TryGetComponent<AutoTopSpace>(out AutoTopSpace _autoTopSpace))
            {
                _autoTopSpace.TrySpacing(VisibilityMode.InGameOnly);
            }

            // Both currencies are combined into one flags value, so one GetBalance call covers
            // them.
            var type = CurrencyFlags.tdollar;
            type |= CurrencyFlags.casino_chip;
            NetworkHub.Sender.GetBalance(type);
            return base.ShowPopup();
        }
    }
}

/*
 * A popup for redeem confirmation: before it is shown, in-game-only top spacing is applied if an
 * AutoTopSpace component is attached, and each new view model is also bound to the first tab
 * panel.
 */
namespace RALVEREL.SlotCasino
{
    /// <summary>
    ///  ポップアップ 承認
    /// </summary>
    public class SlotCasinoRedeemConfirmPopup : FullPopup<RedeemPopup>
    {
        public override PopupType2 PopupType => PopupType2.SlotCasinoRedeemConfirm;
        public override bool ShowPopup()
        {
            if (TryGetComponent(out AutoTopSpace spacing))
            {
                spacing.TrySpacing(VisibilityMode.InGameOnly);
            }
            return base.ShowPopup();
        }
        protected override void onChangeViewModel(RedeemPopup data)
        {
            base.onChangeViewModel(data);
            _tabPanels[0].BindingPanel.SetViewModel(data);
        }
    }
}

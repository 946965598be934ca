/*
 * Shows the redeem-complete step of the chips redeem dialog. The panel name comes from the
 * RedeemComplete result value. After the base bindings, it binds the chip amount text one way from
 * the view model and sends confirm button clicks to ConfirmCommand.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoRedeemCompletePanel : PanelBase<ChipsRedeemDialog>
    {
        [SerializeField]
        private Text casinoChipsValueText;

        [SerializeField]
        private Button confirmButton;
        
        public override string PanelName => ChipsRedeemDialog.ChipsRedeemResult.RedeemComplete.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<ChipsRedeemDialog>, ChipsRedeemDialog> set)
        {
            base.BindRowFields(set);
            
            set.Bind(casinoChipsValueText).For(v => v.text).To(vm => vm.CasinoChipsText).OneWay();
            set.Bind(confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
        }
    }
}

/*
 * Redeem step of the casino chip exchange. Two labels are bound one-way to LDollarText and
 * CasinoChipsText, the amount button opens the keypad command, and the confirm button runs
 * ConfirmCommand, with its interactable state following EnabledConfirmButton. PanelName is the
 * name of the Redeem exchange step.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoRedeemPanel : PanelBase<CasinoChipExchangeController>
    {
        [UnityEngine.SerializeField] private Text lDollarForTransText;
        [UnityEngine.SerializeField] private Text casinoChipsValueText;

        [UnityEngine.SerializeField] private Button lDollarForTransButton;
        [UnityEngine.SerializeField] private Button confirmButton;

        protected override void BindRowFields(BindingSet<ViewBase<CasinoChipExchangeController>, CasinoChipExchangeController> bindingSet)
        {
            // Base bindings are added to the same binding set first.
            base.BindRowFields(bindingSet);

            /* LDollar For Trans  */
            bindingSet.Bind(this.lDollarForTransText).For(v => v.text).To(vm => vm.LDollarText).OneWay();

            /* CasinoChips Value */
            bindingSet.Bind(this.casinoChipsValueText).For(v => v.text).To(vm => vm.CasinoChipsText).OneWay();

            /* LDollar For Trans Button */
            bindingSet.Bind(this.lDollarForTransButton).For(v => v.onClick).To(vm => vm.OpenKeypadCommand);
            bindingSet.Bind(this.confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
            // One-way: the view model enables or disables the button, and the button never writes
            // back.
            bindingSet.Bind(this.confirmButton).For(v => v.interactable).To(vm => vm.EnabledConfirmButton).OneWay();
        }

        public override string PanelName
        {
            get
            {
                return CasinoChipExchangeController.ExchangeStep.Redeem.ToString();
            }
        }
    }
}

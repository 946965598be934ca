/*
 * Confirmation step of the redeem popup. Its two texts are bound one way, so they follow later
 * changes in the view model, and the redeem button's click runs the view model's RedeemCommand.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoRedeemConfirmPanel : PanelBase<RedeemPopup>
    {
        /// <summary>
        /// The name is fixed to the RedeemConfirm step, whatever the instance is configured with.
        /// </summary>
        public override string PanelName => RedeemPopup.RedeemStep.RedeemConfirm.ToString();
        [SerializeField] private Text lDollarForTransText;
        [SerializeField] private Text casinoChipsValueText;
        [SerializeField] private Button redeemButton;

        protected override void BindRowFields(BindingSet<ViewBase<RedeemPopup>, RedeemPopup> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(lDollarForTransText)
                .For(v => v.text)
                .To(vm => vm.LDollarText)
                .OneWay();
            bindingSet.Bind(casinoChipsValueText)
                .For(v => v.text)
                .To(vm => vm.CasinoChipsText)
                .OneWay();
            bindingSet.Bind(redeemButton)
                .For(v => v.onClick)
                .To(vm => vm.RedeemCommand);
        }
    }
}

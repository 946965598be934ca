/*
 * One panel class serves two completion screens, chosen by the serialized _panelType. The panel's
 * name and which chip amount is shown both come from that kind.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine.UI;
using UnityEngine;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoCompletePanel : PanelBase<CasinoChipPurchaseData>
    {
        /// <summary>
        /// The panel name is the enum member's name, so each instance is named after its kind.
        /// </summary>
        public override string PanelName => _panelType.ToString();

        [SerializeField] private CasinoChipPurchaseData.PanelKind _panelType;
        [SerializeField] private Text chipsAmount;

        protected override void BindRowFields(BindingSet<ViewBase<CasinoChipPurchaseData>, CasinoChipPurchaseData> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // OneTime reads the amount once when binding, so later view model changes do not
            // update the text; any other kind binds nothing to chipsAmount.
            if (_panelType == CasinoChipPurchaseData.PanelKind.PurchaseCompleted)
            {
                bindingSet.Bind(chipsAmount)
                    .For(v => v.text)
                    .To(vm => vm.AmountPurchasedChips)
                    .OneTime();
            }
            else if (_panelType == CasinoChipPurchaseData.PanelKind.FreeChipsRefilled)
            {
                bindingSet.Bind(chipsAmount)
                    .For(v => v.text)
                    .To(vm => vm.AmountRefilledFreeChips)
                    .OneTime();
            }
        }
    }
}

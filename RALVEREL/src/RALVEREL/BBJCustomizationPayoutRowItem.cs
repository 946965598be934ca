/*
 * Shows one payout row of a ring game's customization, with four text labels each bound one-way to
 * a display string on the RingGameInfoDisplay view model.
 */
using Loxodon.Framework.Binding;

namespace RALVEREL
{
    public class BBJCustomizationPayoutRowItem : ViewBase<RingGameInfoDisplay>
    {
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _feeText;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _winnerText;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _opponentText;

        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _restOfPlayerText;

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<RingGameInfoDisplay>, RingGameInfoDisplay> bindingSet)
        {
            // OneWay means values flow only from the view model to the label, updating whenever
            // the bound property changes.
            bindingSet.Bind(_feeText).For(v => v.text).To(vm => vm.FeeDisplay).OneWay();
            bindingSet.Bind(_winnerText).For(v => v.text).To(vm => vm.WinnerDisplay).OneWay();
            bindingSet.Bind(_opponentText).For(v => v.text).To(vm => vm.OpponentDisplay).OneWay();
            bindingSet.Bind(_restOfPlayerText).For(v => v.text).To(vm => vm.RestOfPlayerDisplay).OneWay();
        }
    }
}

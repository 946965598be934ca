/*
 * Binds five Text labels of a payouts row to display strings of a RingGameInfoDisplay view model
 * with Loxodon data binding, so the labels follow the model instead of being set by hand.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJPayoutsRowItem : ViewBase<RingGameInfoDisplay>
    {
        [SerializeField] Text _blindsText;
        [SerializeField] Text _feeText;
        [SerializeField] Text _winnerText;
        [SerializeField] Text _opponentText;
        [SerializeField] Text _restOfPlayerText;


        /// <summary>
        /// Every binding is OneWay: changes to the view model's display strings update the labels,
        /// but nothing written to a label flows back into the model.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<RingGameInfoDisplay>, RingGameInfoDisplay> bindingSet)
        {
            bindingSet.Bind(_blindsText)
                      .For(v => v.text)
                      .To(vm => vm.BlindsRangeDisplay)
                      .OneWay();

            bindingSet.Bind(_feeText)
                      .For(v => v.text)
                      .To(vm => vm.FeeDisplay)
                      .OneWay();

            bindingSet.Bind(_winnerText)
                      .For(v => v.text)
                      .To(vm => vm.WinnerDisplay)
                      .OneWay();

            bindingSet.Bind(_opponentText)
                      .For(v => v.text)
                      .To(vm => vm.OpponentDisplay)
                      .OneWay();

            bindingSet.Bind(_restOfPlayerText)
                      .For(v => v.text)
                      .To(vm => vm.RestOfPlayerDisplay)
                      .OneWay();
        }
    }
}

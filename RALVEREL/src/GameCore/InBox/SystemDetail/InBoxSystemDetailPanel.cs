/*
 * Panel that shows one inbox system message by binding an InBoxDetailViewModel's title, body and
 * receive time to text fields and wiring the close button to the model's hide command.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.InBox.SystemDetail
{
    public class InBoxSystemDetailPanel : PanelBase<InBoxDetailViewModel>
    {
        [SerializeField] Text _titleText;
        [SerializeField] Text _dateText;
        [SerializeField] Text _bodyText;
        [SerializeField] Button _closeButton;

        public override string PanelName => PanelRegistry.PanelKind.SystemDetail.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<InBoxDetailViewModel>, InBoxDetailViewModel> bindingSet)
        {
            // The base bindings run first, so the rows added here extend them rather than replace
            // them.
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_titleText).For(v => v.text).To(vm => vm.Title).OneWay();
            bindingSet.Bind(_bodyText).For(v => v.text).To(vm => vm.Body).OneWay();
            // ReceiveTime passes through the LocalTime_YYMMDDHHMMSS_Dash converter before it
            // reaches the text, and the binding is one-way, so the text never writes back into the
            // model.
            bindingSet.Bind(_dateText).For(v => v.text).To(vm => vm.ReceiveTime).WithConversion(FormatterRegistry.LocalTime_YYMMDDHHMMSS_Dash).OneWay();
            bindingSet.Bind(_closeButton).For(v => v.onClick).To(vm => vm.HidePanelCommand);
        }
    }
}

/*
 * Scroll list row for an inbox system entry. It binds the detail button's click to the row model's
 * ClickCommand, and fills the title and date texts one way from Title and Time, passing Time
 * through a local-time formatter.
 */
using UnityEngine;
using UnityEngine.UI;

using Loxodon.Framework.Commands;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;

namespace RALVEREL
{
    public class InBoxSystemItemView : LoxodonOSAScrollItemFitterView<InboxSysInfoItemViewModel>
    {
        protected override void BindRowFields(BindingSet<ViewBase<InboxSysInfoItemViewModel>, InboxSysInfoItemViewModel> bindingSet)
        {
            bindingSet.Bind(_detailButton).For(v => v.onClick).To(vm => vm.ClickCommand);
            bindingSet.Bind(_titleText).For(v => v.text).To(vm => vm.Title).OneWay();
            // OneWay means edits to the text never flow back to the model.
            bindingSet.Bind(_dateText).For(v => v.text).To(vm => vm.Time).WithConversion(FormatterRegistry.LocalTime_YYMMDDHHMMSS_Dash).OneWay();
        }

        [SerializeField] private Button _detailButton;
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _dateText;
    }
}

/*
 * Shows one trade filter's field label and its sort-direction arrows, driven by a
 * TradeFilterViewModel through data binding. The view model's Data flows one way into FilterData,
 * whose setter routes through SetFilterData to refresh the label and arrows. The button's click is
 * bound to the view model's ShowFilter command.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIFilter : ViewBase<TradeFilterViewModel>
    {
        [SerializeField]
        public Button _button;
        [SerializeField]
        private GameObject _upGo;

        [SerializeField]
        private GameObject _downGo;

        [SerializeField]
        private Text _text;

        private FilterInfo.Data _filterData;

        public FilterInfo.Data FilterData
        {
            get
            {
                return _filterData;
            }
            set
            {
                SetFilterData(value);
            }
        }

        public void SetFilterData(FilterInfo.Data data)
        {
            _filterData = data;

            // A null filter clears the label and hides both arrows, so nothing from a previous
            // filter stays visible.
            if (data == null)
            {
                _text.text = string.Empty;
                if (UnityExtensions.IsValid(_upGo)) _upGo.SetActive(false);
                if (UnityExtensions.IsValid(_downGo)) _downGo.SetActive(false);
                return;
            }

            _text.text = data.field;
            // Order 1 shows the up arrow and 2 the down arrow; any other value, such as 0, hides
            // both.
            if (UnityExtensions.IsValid(_upGo)) _upGo.SetActive(data.order == 1);
            if (UnityExtensions.IsValid(_downGo)) _downGo.SetActive(data.order == 2);
        }

        protected override void BindRowFields(BindingSet<ViewBase<TradeFilterViewModel>, TradeFilterViewModel> bindingSet)
        {
            bindingSet.Bind(this).For(v => v.FilterData).To(vm => vm.Data).OneWay();
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ShowFilter);
        }
    }
}

/*
 * Bottom popup for choosing a country: it binds the confirm button to the view model's
 * ClickConfirmCommand and hands the view model's ScrollViewModel to the embedded
 * SelectCountryPanel.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    public class SelectCountryPopup : BottomPopup<CountrySelectViewModel>
    {
        [SerializeField] private SelectCountryPanel _panel;

        [SerializeField] private Button _confirmButton;

        public override bool ShowPopup()
        {
            // The panel's own show step runs first, and the base result is returned unchanged.
            _panel.ShowPanel();
            return base.ShowPopup();
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<CountrySelectViewModel>, CountrySelectViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ClickConfirmCommand).OneWay();
        }

        protected override void onChangeViewModel(CountrySelectViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            // The panel is re-pointed at the nested scroll view model on every view model change.
            _panel.SetViewModel(viewModel.ScrollViewModel);
        }

        public override PopupType2 PopupType => PopupType2.SelectCountry;
    }
}

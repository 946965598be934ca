/*
 * Bottom popup for a blind filter. When the view model changes it hands the view model's scroll
 * view model to the embedded panel, it shows that panel before the base popup opens, and it binds
 * the confirm button's click one-way to the view model's confirm command.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class BBJCustomizationBlindFilterPopup : BottomPopup<BlindFilterViewModel>
    {
        [SerializeField] private Button _buttonConfirm;

        [SerializeField] private BBJCustomizationBlindFitterPanel _panel;

        protected override void onChangeViewModel(BlindFilterViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);

            _panel.SetViewModel(viewModel.ScrollViewModel);
        }

        public override bool ShowPopup()
        {
            _panel.ShowPanel();
            
            return base.ShowPopup();
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<BlindFilterViewModel>, BlindFilterViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);

            bindingSet.Bind(_buttonConfirm)
                .For(v => v.onClick)
                .To(vm => vm.ConfirmCommand)
                .OneWay();
        }

        public override PopupType2 PopupType => PopupType2.BBJCustomizationBlind;
    }
}

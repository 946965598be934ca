/*
 * Binds a HUD control to PlayerStatsViewModel. The expand button runs the game type dropdown's
 * expand command, and the label's text and colour follow the view model's game type.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace RALVEREL
{
    public class SmartHUDGameTypeView : ViewBase<PlayerStatsViewModel>
    {
        [SerializeField] private Button _buttonExpand;
        [SerializeField] private Text _gameTypeText;
        [SerializeField] private Transform _dropdownPos;

        private Transform getDropdownPos() => _dropdownPos;
        
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<PlayerStatsViewModel>, PlayerStatsViewModel> bindingSet) {
            // getDropdownPos supplies the _dropdownPos Transform as the expand command's
            // parameter.
            bindingSet.Bind(_buttonExpand).For(v => v.onClick).To(vm => vm.GameTypeDropDown.ClickExpandCommand).CommandParameter(getDropdownPos);
            // OneWay bindings only push view model changes into the label. Nothing flows back.
            bindingSet.Bind(_gameTypeText).For(v => v.text).To(vm => vm.GameType.DisplayText).OneWay();
            bindingSet.Bind(_gameTypeText).For(v => v.color).To(vm => vm.GameType.DisplayColor).OneWay();
        }
    }
}

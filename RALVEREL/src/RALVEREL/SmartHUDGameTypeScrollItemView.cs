/*
 * Renders one row of a game-type scroll list, with each UI element bound one way to the row's view
 * model. Clicks invoke the row's command, while the label's text and color and a marker object
 * follow the item's data.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDGameTypeScrollItemView : LoxodonOSAScrollItemFixedView<GameTypeListViewModel.GameTypeItemList>
    {
        [SerializeField] 
        private Button _button;
        [SerializeField] 
        private Text _gameTypeText;
        [SerializeField] 
        private GameObjectsWrapper _currentGo;

        protected override void BindRowFields(BindingSet<ViewBase<GameTypeListViewModel.GameTypeItemList>, GameTypeListViewModel.GameTypeItemList> bindingSet)
        {
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand).OneWay();
            // The wrapped objects are active only while this row's item is the current game type.
            bindingSet.Bind(_currentGo).For(v => v.Active).To(vm => vm.Data.IsCurrent).OneWay();
            bindingSet.Bind(_gameTypeText).For(v => v.text).To(vm => vm.Data.GameType.DisplayText).OneWay();
            bindingSet.Bind(_gameTypeText).For(v => v.color).To(vm => vm.Data.GameType.DisplayColor).OneWay();
        }
    }
}

/*
 * Shows one row of a tournament prize list inside a fixed-size scroll view, binding the rank and
 * prize labels and a currency widget one-way, so only view-model changes reach the screen.
 */
using System.Linq.Expressions;
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Prize
{
    public class TourInfoPrizeItemView : LoxodonOSAScrollItemFixedView<TourPrizeItemViewModel>
    {
        [SerializeField] private Text _rankText;
        [SerializeField] private Text _prizeText;
        [SerializeField] private GGMultiCurrency3 _currency;

        protected override void BindRowFields(BindingSet<ViewBase<TourPrizeItemViewModel>, TourPrizeItemViewModel> bindingSet)
        {
            bindingSet.Bind<Text>(_rankText).For(v => v.text).To<ObsProperty<string>>(vm => vm.Rank).OneWay();
            bindingSet.Bind<Text>(_prizeText).For(v => v.text).To<ObsProperty<string>>(vm => vm.Prize).OneWay();
            // The widget receives the PrizeInfo object itself rather than a formatted string.
            bindingSet.Bind<GGMultiCurrency3>(_currency).For(v => v.PrizeData).To<ObsProperty<PrizeInfo>>(vm => vm.Currency).OneWay();
        }
    }
}

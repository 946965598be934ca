/*
 * Fills a fixed-size scroll row for one tournament blind level by binding its text, colour and
 * marker fields to a BlindItemViewModel. Every binding is one-way, so the row only shows
 * view-model values and never writes back.
 */
using AlraNo.Script.Core.UI.ColorTheme;
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Blind
{
    /// <summary>
    /// A fixed-size scroll row for one blind level of a tournament structure.
    /// </summary>
    public class TourInfoBlindItemView : LoxodonOSAScrollItemFixedView<BlindItemViewModel>
    {
        [SerializeField] private Text _lvText;
        [SerializeField] private Text _blindText;
        [SerializeField] private Text _anteText;
        [SerializeField] private Text _minuteText;
        /// <summary>
        /// This text gets EndDay on every row. Only the marker object's visibility depends on
        /// IsMultiDayEndLv.
        /// </summary>
        [SerializeField] private Text _endOfDayText;
        [SerializeField] private GameObjectWrapper _endOfDayGo;
        /// <summary>
        /// All four colour components follow the single TextColor value, so the level, blind, ante
        /// and minute columns always share one colour.
        /// </summary>
        [SerializeField] private ColorThemeChange _lvColor;
        [SerializeField] private ColorThemeChange _blindColor;
        [SerializeField] private ColorThemeChange _anteColor;
        [SerializeField] private ColorThemeChange _minuteColor;

        protected override void BindRowFields(BindingSet<ViewBase<BlindItemViewModel>, BlindItemViewModel> bindingSet) {
            bindingSet.Bind(_lvText).For(v => v.text).To(vm => vm.Lv).OneWay();
            bindingSet.Bind(_blindText).For(v => v.text).To(vm => vm.Blind).OneWay();
            bindingSet.Bind(_anteText).For(v => v.text).To(vm => vm.Ante).OneWay();
            bindingSet.Bind(_minuteText).For(v => v.text).To(vm => vm.Minute).OneWay();
            // The end-of-day text has no colour binding, so it keeps whatever colour it was given
            // outside this binding.
            bindingSet.Bind(_endOfDayText).For(v => v.text).To(vm => vm.EndDay).OneWay();
            //Color
            bindingSet.Bind(_lvColor).For(v => v.color).To(vm => vm.TextColor).OneWay();
            bindingSet.Bind(_blindColor).For(v => v.color).To(vm => vm.TextColor).OneWay();
            bindingSet.Bind(_anteColor).For(v => v.color).To(vm => vm.TextColor).OneWay();
            bindingSet.Bind(_minuteColor).For(v => v.color).To(vm => vm.TextColor).OneWay();
            // The end-of-day marker is shown only on the level that ends a multi-day session.
            bindingSet.Bind(_endOfDayGo).For(v => v.Active).To(vm => vm.IsMultiDayEndLv).OneWay();
        }
    }
}

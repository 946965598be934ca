/*
 * Binds the minimum and maximum blind labels of each scroll row to the row's MaxBlindSelector
 * display strings.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJCustomizationBlindFitterPanel : PanelScrollBase<MaxBlindSelector>
    {
        [SerializeField] Text _textMinBlind = null;
        [SerializeField] Text _textMaxBlind = null;

        protected override void BindRowFields(BindingSet<ViewBase<MaxBlindSelector>, MaxBlindSelector> set)
        {
            // The base bindings go into the same set first; OneWay keeps the labels following the
            // view model only.
            base.BindRowFields(set);

            set.Bind(_textMinBlind).For(v => v.text).To(vm => vm.MinBlindDisplay).OneWay();
            set.Bind(_textMaxBlind).For(v => v.text).To(vm => vm.MaxBlindDisplay).OneWay();
        }
    }
}

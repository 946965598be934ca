/*
 * Builds the bindings for an option notice popup: a title, optional text before and after a list
 * of layout items, and a confirm button that closes it.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class OptionNoticePopup : CenterPopup<InfoPopupModel>
    {
        [SerializeField] private Text _title;
        [SerializeField] private GameObjectWrapper _preInfoObj;
        [SerializeField] private Text _preInfoText;
        [SerializeField] private LoxodonLayoutItemHolder _layoutItemHolder;
        [SerializeField] private GameObjectWrapper _postInfoObj;
        [SerializeField] private Text _postInfoText;

        public override PopupType2 PopupType => PopupType2.OptionNotice;

        protected override void OnCreateBindings(BindingSet<PopupBase<InfoPopupModel>, InfoPopupModel> bindingSet)
        {
            // The base bindings are created first, then this popup adds its own to the same set.
            base.OnCreateBindings(bindingSet);
            // Clicking confirm runs ClosePopupCommand; _confirmButton is declared outside this
            // class.
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand).OneWay();
            
            bindingSet.Bind(_title).For(v => v.text).To(vm => vm.Title).OneWay();
            
            // The pre and post sections are shown or hidden by ContainsPreInfo and
            // ContainsPostInfo, separately from their text bindings.
            bindingSet.Bind(_preInfoObj).For(v => v.Active).To(vm => vm.ContainsPreInfo).OneWay();
            bindingSet.Bind(_preInfoText).For(v => v.text).To(vm => vm.PreInfo).OneWay();
            
            bindingSet.Bind(_layoutItemHolder).For(v => v.Items).To(vm => vm.Items).OneWay();
            
            bindingSet.Bind(_postInfoObj).For(v => v.Active).To(vm => vm.ContainsPostInfo).OneWay();
            bindingSet.Bind(_postInfoText).For(v => v.text).To(vm => vm.PostInfo).OneWay();
        }
    }
}

/*
 * Defines the club counter popup, a full-screen popup over a PanelCatalog view model. When the
 * view model changes, its ScrollVM is handed to the panel scroll. The title text and the
 * request-chip notification object are bound one way to the view model.
 */
using System;
using System.Runtime.CompilerServices;

namespace Popup.Counter
{
    public class CounterPopup : RALVEREL.FullPopup<PanelCatalog>
    {
        [UnityEngine.SerializeField]
        private RALVEREL.PanelScroll _panelScroll;
        [UnityEngine.Header("UI")]
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _titleText;
        [UnityEngine.SerializeField]
        private RALVEREL.GameObjectWrapper _requestChipNotify;

        protected override void onChangeViewModel(PanelCatalog viewModel)
        {
            base.onChangeViewModel(viewModel);
            // The scroll receives the new ScrollVM each time the view model is replaced, so the
            // scroll and the popup always show the same catalog.
            this._panelScroll.SetViewModel(viewModel.ScrollVM);
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubCounter;
            }
        }

        protected override void OnCreateBindings(Loxodon.Framework.Binding.Builder.BindingSet<RALVEREL.PopupBase<PanelCatalog>, PanelCatalog> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(this._titleText).For(v => v.text).To(v => v.Title).OneWay();
            // The notification object's Active state follows vm.Club.Notification.IsRequestChip,
            // so it appears only while that flag is true.
            bindingSet.Bind(this._requestChipNotify).For(v => v.Active).To(vm => vm.Club.Notification.IsRequestChip).OneWay();
        }
    }
}

using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent
{
    /// <summary>
    /// Package panel of a live event: one button that installs or opens the companion app. The
    /// panel name must match the BRAVONORPlus tab name to be found.
    /// </summary>
    public class LiveEventBRAVONORPlusPanel : PanelBase<BRAVONORPlusPanelData>, IUiPanel
    {
        [SerializeField]
        [Header("UI")]
        private Text _brandText;
        [SerializeField]
        private Text _buttonText;
        [SerializeField]
        private Button _linkButton;

        GameObject IUiPanel.gameObject => gameObject;
        public UITab Tab => null;
        public override string PanelName => LiveTourViewModel.TourTab.BRAVONORPlus.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<BRAVONORPlusPanelData>, BRAVONORPlusPanelData> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_brandText).For(v => v.text).To(vm => vm.Brand).OneWay();
            bindingSet.Bind(_buttonText).For(v => v.text).To(vm => vm.ButtonText).OneWay();
            bindingSet.Bind(_linkButton).For(v => v.onClick).To(vm => vm.LinkBravonorCommand);
        }
    }
}

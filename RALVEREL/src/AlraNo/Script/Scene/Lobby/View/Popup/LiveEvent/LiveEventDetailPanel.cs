using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent
{
    /// <summary>
    /// Detail panel of a live event: buy-in, start time and venue, with the register, cancel and
    /// venue map buttons. The panel name must match the Detail tab name to be found.
    /// </summary>
    public class LiveEventDetailPanel : PanelBase<LiveTourRegistrationView>, IUiPanel
    {
        [SerializeField]
        [Header("UI")]
        private Text _eligibleText;
        [SerializeField]
        private Text _startTimeText;
        [SerializeField]
        private Text _venueText;
        [SerializeField]
        private GameObjectWrapper _registerGo;
        [SerializeField]
        private GameObjectWrapper _unRegisterGo;

        [SerializeField]
        private Button _registerButton;
        [SerializeField]
        private Button _unRegisterButton;
        [SerializeField]
        private Button _mapButton;

        GameObject IUiPanel.gameObject => gameObject;
        public UITab Tab => null;
        public override string PanelName => LiveTourViewModel.TourTab.Detail.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<LiveTourRegistrationView>, LiveTourRegistrationView> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_eligibleText).For(v => v.text).To(vm => vm.Eligible).OneWay();
            bindingSet.Bind(_startTimeText).For(v => v.text).To(vm => vm.StartTime).OneWay();
            bindingSet.Bind(_venueText).For(v => v.text).To(vm => vm.Venue).OneWay();
            // A registered player sees the cancel button in place of the register button.
            bindingSet.Bind(_registerGo).For(v => v.Active).ToExpression(vm => !vm.IsRegister.Value).OneWay();
            bindingSet.Bind(_unRegisterGo).For(v => v.Active).To(vm => vm.IsRegister).OneWay();

            bindingSet.Bind(_registerButton).For(v => v.onClick).To(vm => vm.RegisterCommand);
            bindingSet.Bind(_unRegisterButton).For(v => v.onClick).To(vm => vm.UnRegisterCommand);
            bindingSet.Bind(_mapButton).For(v => v.onClick).To(vm => vm.MapInfoCommand);
        }
    }
}

/*
 * Live-tour popup panel shown once registration is complete. It binds the email text one-way to
 * the view model's Email and the confirm button's click to ConfirmCommand. PanelName is the
 * RegisterComplete tab value as a string.
 */
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent
{
    public class LiveEventRegisterCompletePanel : PanelBase<LiveTourRegisterPopup>, IUiPanel
    {
        #region Variables

        [SerializeField]
        [Header("UI")]
        private Text _emailText;

        [SerializeField]
        private Button _confirmButton;

        #endregion

        #region Public Methods

        GameObject IUiPanel.gameObject => gameObject;
        public UITab Tab => null;
        #endregion
        #region Properties
        public override string PanelName => LiveTourViewModel.TourTab.RegisterComplete.ToString();

        #endregion

        protected override void BindRowFields(BindingSet<ViewBase<LiveTourRegisterPopup>, LiveTourRegisterPopup> Bind)
        {
            // The base bindings are set up first, and this panel's two bindings are added to the
            // same set.
            base.BindRowFields(Bind);
            Bind.Bind(_emailText).For(v => v.text).To(vm => vm.Email).OneWay();
            Bind.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmCommand);
        }
    }
}

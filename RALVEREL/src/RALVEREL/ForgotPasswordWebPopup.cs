/*
 * Full-screen popup around a ChangePasswordWebPage view model; a new view model is passed to every
 * tab panel's binding panel, and the optional cancel button closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ForgotPasswordWebPopup : FullPopup<ChangePasswordWebPage>
    {
        [SerializeField]
        private Button externalWebViewForgotPasswordCancel;

        public override PopupType2 PopupType => PopupType2.ForgotPassword;

        protected override void onChangeViewModel(ChangePasswordWebPage viewModel)
        {
            base.onChangeViewModel(viewModel);
            foreach (TabPanel tabPanel in _tabPanels)
            {
                // All tab panels share one view model, so each tab reflects the same page state.
                tabPanel.BindingPanel.SetViewModel(viewModel);
            }
        }

        public override bool ShowPopup()
        {
            // The cancel button is optional in the prefab; without it no listener is added.
            if (externalWebViewForgotPasswordCancel != null)
            {
                externalWebViewForgotPasswordCancel.onClick.AddListener(OnCancelClicked);
            }

            return base.ShowPopup();
        }

        private void OnCancelClicked()
        {
            ClosePopup(false);
        }
    }
}

/*
 * A full-screen popup built on the SignUpWebView model. The close handlers either call
 * ClosePopup(true) or use the default. When the view model changes, onChangeViewModel passes it on
 * to every tab panel. OnClickClose is overridden with an empty body, so that base close action
 * does nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SignUpWebPopup : FullPopup<SignUpWebView>
    {
        [SerializeField] private Button externalWebViewSignUpCancel;

        private void OnClickCloseBtn()
        {
            ClosePopup(true);
        }

        private void OnClickCloseBtnBgPanel()
        {
            ClosePopup();
        }

        public override bool ShowPopup()
        {
            // The external cancel button is optional and gets a close listener only when it is
            // assigned.
            if ( externalWebViewSignUpCancel != null )
            {
                externalWebViewSignUpCancel.onClick.AddListener( () => {
                    ClosePopup();
                } );
            }
            return base.ShowPopup();
        }

        void OnClickClosePopup()
        {
            ClosePopup();
        }

        protected override void onChangeViewModel(SignUpWebView viewModel)
        {
            base.onChangeViewModel(viewModel);
            // Every tab panel is bound to the same view model after the base has applied it.
            foreach (var tabPanel in _tabPanels)
            {
                tabPanel.BindingPanel.SetViewModel(viewModel);
            }
        }

        public override PopupType2 PopupType => PopupType2.SignUp;

        private void OnClickCloseBtnInsideWebView()
        {
            ClosePopup(true);
        }

        public override void OnClickClose()
        {
        }
    }
}

/*
 * Full-screen popup for resetting a password. It passes each new view model on to its serialized
 * panel and hides the inherited close button.
 */
using UnityEngine;

namespace RALVEREL.CyveRel.Password.Reset
{
	/// <summary>
	/// reset password popup
	/// </summary>
	public class ResetPasswordPopup : FullPopup<PasswordChangeViewModel> 
	{
		[SerializeField]
		private ResetPasswordPanel _panel;

		protected override void onChangeViewModel(PasswordChangeViewModel newViewModel) {
			base.onChangeViewModel(newViewModel);
			_panel.SetViewModel(newViewModel);
        }

        protected override void Awake()
        {
            base.Awake();
            _closeButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Left empty on purpose: with the button hidden in Awake, a close click does nothing.
        /// </summary>
        public override void OnClickClose()
        {
        }

        public override PopupType2 PopupType { get { return PopupType2.GGPassResetPassword; } }
	}
}

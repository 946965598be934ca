/*
 * Popup that shows account-linkage options: each new view model goes to the base popup first and
 * then to the inner panel.
 */
using UnityEngine;

namespace RALVEREL.CyveRel.AccountLinkage
{
	public class AccountLinkagePopup : BottomPopup<AccountLinkViewModel>
	{
		[SerializeField]
		private AccountLinkagePanel _panel;

		protected override void onChangeViewModel(AccountLinkViewModel viewModel)
		{
			base.onChangeViewModel(viewModel);
			_panel.SetViewModel(viewModel);
		}

		public override PopupType2 PopupType => PopupType2.GGPassAccountLinkage;
	}
}

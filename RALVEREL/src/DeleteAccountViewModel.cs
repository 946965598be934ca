/*
 * Drives an account deletion panel: at construction it decides whether the signed-in account is
 * email-based or social, and it exposes one command that opens the privacy link and one that runs
 * the deletion. Deletion checks input locally, calls a delete-check endpoint, then asks for a
 * final Yes/No confirmation. Only after a confirmed and successful delete call does it log out and
 * show a completion message. A failed API call or a false error-code check stops the flow at that
 * step.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using RALVEREL;

public class DeleteAccountViewModel : PanelViewModel
{
	public bool IsSocial => Social;
	
	public ObsProperty<bool> IsAgree = new ObsProperty<bool>(false);
	public ObsProperty<string> Password = new ObsProperty<string>(string.Empty);

	public SimpleCommand PolicyCommand;
	public SimpleCommand ConfirmCommand;

	private readonly bool Social = false;
	
	private readonly string _otpSessionKey;
	private readonly long _userNo;
	
	public DeleteAccountViewModel(Loxodon.Framework.Services.IServiceContainer services) : base(services, -1L)
	{
		// Any login provider other than email counts as social. Social accounts confirm with the
		// agreement check, and email accounts confirm with a password.
		Social = Singleton2<LoginManager>.Instance.Account != LoginProvider2.email;

		// The session key and user number are read once here, so both API calls in ConfirmCommand
		// use the values from when the panel was created.
		_otpSessionKey = Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey();
		_userNo = Singleton2<UserAccount>.Instance.GetUserNo();
		
		// 개인정보 처리방침
		PolicyCommand = new SimpleCommand(() =>
		{
			Singleton2<PopupManager3>.Instance.OpenPrivacyLink();
		});

		// 탈퇴하기
		ConfirmCommand = new SimpleCommand(async () =>
		{
			if(IsSocial)
			{
				if(!IsAgree)
				{
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_delete_account_agree_check"), MessageBoxKind.Warning, -1L);
					return;
				}
			}
			else
			{
				if(string.IsNullOrEmpty(Password))
				{
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_error1"), MessageBoxKind.Warning, -1L);
					return;
				}
			}

			// The password is sent for both kinds of account. The fourth argument is 0 for social
			// accounts and 1 for email accounts.
			var result = await ApiClient.AccountApi.AccountDeleteCheck.PostAccountDeleteCheckAsync(_userNo, _otpSessionKey, Password, (IsSocial == true) ? 0 : 1, true);
			if(result.IsSucceeded == false)
			{
				Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
				return;
			}
			else if(ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, "") == false)
			{
				// A false result from TryHandleErrorCode ends the flow before the confirmation
				// popup appears.
				return;
			}

			// 최종 확인 팝업 출력
			Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_delete_account"), Singleton2<LocalizationManager>.Instance.Translate("info_delete_account_confirm"), null, null, async (returnCode, param) =>
			{
				if(returnCode != YesNoUnknown.Yes)
				{
					return;
				}

				// This runs only when the user picks Yes, and it reuses the values captured in the
				// constructor.
				var  result_2 = await ApiClient.AccountApi.AccountDelete.PostAccountDeleteAsync(_userNo, _otpSessionKey, true);
				if(result_2.IsSucceeded == false)
				{
					Singleton2<PopupManager3>.Instance.ShowApiError((int)result_2.ErrorType);
					return;
				}
				else if(ErrorPopups.TryHandleErrorCode(result_2.Resp.result, result_2.Resp.code, "", null, "") == false)
				{
					return;
				}

				// Logout runs only after the delete call and its error-code check have both
				// passed.
				Singleton2<LoginManager>.Instance.Logout(true);
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_delete_account_completed"), MessageBoxKind.Confirm, -1L);
			}, null, SizeCategory.Small, PopupCode.Common);
		});
	}
}

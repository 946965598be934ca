/*
 * Runs a password change during login, using a pre-login user key and access token given to the
 * constructor instead of a normal session. ConfirmAsync fetches the password rules for that key
 * and token and copies them into the rule properties, closing the view if the request fails or its
 * result code is not handled. OnConfirm validates both password fields and sends the reset only
 * when both pass; on success it shows a confirmation and resumes login with the token the reset
 * returns. Any login response received on the socket closes and disposes the view.
 */
using Cysharp.Threading.Tasks;

using static ProfileMessages;

public class LoginPasswordChangeViewModel : PasswordChangeViewModel
{
	private readonly string _preVdbUserKey;
	private readonly string _accessToken;

	public LoginPasswordChangeViewModel(Loxodon.Framework.Services.IServiceContainer container, string userId, string preVdbUserKey, string accessToken) : base(container, userId)
	{
		_preVdbUserKey = preVdbUserKey;
		_accessToken = accessToken;

		// The subscription closes the view on every P_CONN_Login_V2_RES, whatever started that
		// login.
		_socketSubscriber.Subscribe<P_CONN_Login_V2_RES>(OnLoginResponse);
	}

	protected override async void OnConfirm()
	{
		// Both validations run and raise their results before the check, so each field shows its
		// own state even when the other one fails.
		var t_CheckConfirmRequestResult = ValidateRepeatPassword();
		CheckConfirmRequest.Raise(t_CheckConfirmRequestResult);
		var checkUpdateRequestResult = ValidateNewPassword();
		CheckUpdateRequest.Raise(checkUpdateRequestResult);

		if (t_CheckConfirmRequestResult is Result.None && checkUpdateRequestResult is Result.None)
		{
			// The new password is unwrapped from its observable property and sent together with
			// the stored pre-login key and token.
			var t_Result = await ApiClient.AccountApi.PasswordResetApi.SendResetPassword(RALVEREL.ObsProperty<string>.ImplicitToValue(NewPassword), _preVdbUserKey, _accessToken, false, true);
			if (!t_Result.IsSucceeded)
			{
				Singleton2<PopupManager3>.Instance.ShowApiError((int)t_Result.ErrorType);
			}
			else if (ErrorPopups.TryHandleErrorCode(t_Result.Resp.result, t_Result.Resp.code, string.Empty, null, string.Empty) is false)
			{
				// Only an unhandled "Unauthorized" code closes the view; other unhandled codes
				// leave it open so the user can try again.
				if (t_Result.Resp.code.Equals("Unauthorized"))
				{
					CloseAndDispose();
				}
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_complete"), MessageBoxKind.Confirm);

				// Forget starts the resumed login without awaiting it, so OnConfirm returns while
				// login goes on.
				Singleton2<LoginManager>.Instance.ResumeLoginWithToken(t_Result.Resp.accessToken, false).Forget();
			}
		}
	}

	protected override async UniTaskVoid ConfirmAsync()
	{
		// The rules come from the same pre-login key and token used for the reset, so the limits
		// shown match that account.
		var t_GetPasswordOptionsResult = await ApiClient.AccountApi.PasswordRuleApi.RequestPasswordRule(_preVdbUserKey, _accessToken, true);
		if (!t_GetPasswordOptionsResult.IsSucceeded)
		{
			Singleton2<PopupManager3>.Instance.ShowApiError((int)t_GetPasswordOptionsResult.ErrorType);
			CloseAndDispose();
		}
		else if (ErrorPopups.TryHandleErrorCode(t_GetPasswordOptionsResult.Resp.result, t_GetPasswordOptionsResult.Resp.code,
			string.Empty, null, string.Empty) is false)
		{
			CloseAndDispose();
		}
		else
		{
			var t_Options = t_GetPasswordOptionsResult.Resp;
			PasswordMinLength.Value = t_Options.passwordMinLength;
			PasswordMaxLength.Value = t_Options.passwordMaxLength;
			PasswordIncludeAlphabet.Value = t_Options.passwordIncludeAlphabet;
			PasswordIncludeBothUpperLowerCase.Value = t_Options.passwordIncludeBothUpperLowerCase;
			PasswordIncludeNumber.Value = t_Options.passwordIncludeNumber;
			PasswordIncludeSpecialCharacter.Value = t_Options.passwordIncludeSpecialCharacter;
			PasswordAllowedUsername.Value = t_Options.passwordAllowedUsername;
			return;
		}
	}

	private void OnLoginResponse(P_CONN_Login_V2_RES response)
	{
		CloseAndDispose();
	}
}

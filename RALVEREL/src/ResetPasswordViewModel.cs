/*
 * View model for resetting a password, built on the password-change view model with an access
 * token supplied at construction. ConfirmAsync fetches the password rules for that token into the
 * inherited rule properties. OnConfirm validates locally, sends the reset and publishes the
 * returned token. Both show an API error popup when the request fails. When the error-code handler
 * returns false, they close the view model only for Unauthorized.
 */
using Cysharp.Threading.Tasks;
using RALVEREL;
using System;

public class ResetPasswordViewModel : PasswordChangeViewModel
{
    private readonly string _accessToken;

    /// <summary>
    /// Starts empty and changes only after a reset succeeds.
    /// </summary>
    public readonly ObsProperty<string> SuccessAccessToken = new ObsProperty<string>(string.Empty);
    public ResetPasswordViewModel(Loxodon.Framework.Services.IServiceContainer container, string accessToken) : base(container, string.Empty)
    {
        _accessToken = accessToken;
    }

    protected async override UniTaskVoid ConfirmAsync()
    {
        var result = await ApiClient.AccountApi.PasswordRuleApi.RequestPasswordRule(string.Empty, _accessToken, true);
        
        if (result.IsSucceeded == false)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return;
        }

        if (ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, string.Empty, null, string.Empty) == false)
        {
            // Any other unhandled code just returns and leaves the view open.
            if (result.Resp.code.Equals("Unauthorized"))
            {
                CloseAndDispose();
            }

            return;
        }

        var data = result.Resp;

        PasswordMinLength.Value = data.passwordMinLength;
        PasswordMaxLength.Value = data.passwordMaxLength;
        PasswordIncludeAlphabet.Value = data.passwordIncludeAlphabet;
        PasswordIncludeBothUpperLowerCase.Value = data.passwordIncludeBothUpperLowerCase;
        PasswordIncludeNumber.Value = data.passwordIncludeNumber;
        PasswordIncludeSpecialCharacter.Value = data.passwordIncludeSpecialCharacter;
        PasswordAllowedUsername.Value = data.passwordAllowedUsername;
    }

    protected async override void OnConfirm()
    {
        // Both checks are raised before the early return, so both fields show their state.
        var confirmType = ValidateRepeatPassword();
        CheckConfirmRequest.Raise(confirmType);            
        var updateType = ValidateNewPassword();
        CheckUpdateRequest.Raise(updateType);
        
        // Any result other than its default blocks the request.
        if (confirmType != default || updateType != default)
            return;

        var result = await ApiClient.AccountApi.PasswordResetApi.SendResetPassword(ObsProperty<string>.ImplicitToValue(NewPassword), string.Empty, _accessToken, true, true);
        
        if (result.IsSucceeded == false)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return;
        }

        if (ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, string.Empty, null, string.Empty) == false)
        {
            if (result.Resp.code.Equals("Unauthorized"))
            {
                CloseAndDispose();
            }

            return;
        }

        SuccessAccessToken.Value = result.Resp.accessToken;
    }
}

/*
 * Drives a password-change screen for one user, identified by a user number and an OTP login
 * session key that are fixed at construction and sent with each API request. ConfirmAsync loads
 * the server's password rules into the inherited observable properties. OnConfirm validates the
 * form, refuses to proceed while the player holds a table seat, submits the old and new passwords,
 * and then closes the view and offers only a logout button. Each request stops at its first
 * failure: a transport failure goes to ShowApiError, and a false return from
 * ErrorPopups.TryHandleErrorCode ends the method.
 */
using Cysharp.Threading.Tasks;
using RALVEREL;

#region

public class ChangePasswordViewModel : PasswordChangeViewModel
{
    private readonly string _otpLoginSessionKey;
    private readonly long _userNo;

    protected override async UniTaskVoid ConfirmAsync()
    {
        // The rules are fetched before anything is assigned, and no property changes unless both
        // the transport check and the result-code check pass.
        var result = await ApiClient.AccountApi.PasswordRuleApi.RequestPasswordRule(_userNo, _otpLoginSessionKey, true);

        if (!result.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return;
        }

        // A false return here ends the method, so every rule property keeps its previous value.
        if (!ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, ""))
        {
            return;
        }

        var body = result.Resp;

        PasswordMinLength.Value = body.passwordMinLength;
        PasswordMaxLength.Value = body.passwordMaxLength;
        PasswordIncludeAlphabet.Value = body.passwordIncludeAlphabet;
        PasswordIncludeBothUpperLowerCase.Value = body.passwordIncludeBothUpperLowerCase;
        PasswordIncludeNumber.Value = body.passwordIncludeNumber;
        PasswordIncludeSpecialCharacter.Value = body.passwordIncludeSpecialCharacter;
        PasswordAllowedUsername.Value = body.passwordAllowedUsername;
    }

    protected override async void OnConfirm()
    {
        // Both validators run and both results are raised before the early return, so the view
        // gets feedback on every field at once rather than only on the first one that fails.
        var reqKind = ValidateRepeatPassword();
        CheckConfirmRequest.Raise(reqKind);

        var reqKind2 = ValidateNewPassword();
        CheckUpdateRequest.Raise(reqKind2);

        if (reqKind != Result.None || reqKind2 != Result.None)
        {
            return;
        }

        // A seat index above zero means the player is seated at a table, so the change is refused
        // with a notice; an index of 0 or below lets the request through.
        if (NetworkBridge.TryGetSocket(out var tableClient) && 0 < tableClient.GetSeatIndex())
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_progress_table"), MessageBoxKind.Confirm, -1L);
            return;
        }

        var result = await ApiClient.AccountApi.PasswordChangeApi.SendChangePassword(_userNo, ObsProperty<string>.ImplicitToValue(OldPassword), ObsProperty<string>.ImplicitToValue(NewPassword), _otpLoginSessionKey, true);

        if (!result.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return;
        }

        if (!ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, ""))
        {
            return;
        }

        // The order is completion popup, then this view closes, then a message box whose only
        // button calls Logout.
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_complete"), MessageBoxKind.Confirm, -1L);

        CloseAndDispose();

        Singleton2<PopupManager3>.Instance.ShowMessageBox
        (
            DialogButtons.OK,
            Singleton2<LocalizationManager>.Instance.Translate("title_log_out_popup"),
            Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_complete"),
            Singleton2<LocalizationManager>.Instance.Translate("btn_log_out"),
            string.Empty,
            (answer, o) => NetworkHub.Sender.Logout(),
            null,
            SizeCategory.Small,
            PopupCode.Common
        );
    }

    public ChangePasswordViewModel(Loxodon.Framework.Services.IServiceContainer container, string jsonBody, long userNo, string otpLoginSessionKey) : base(container, jsonBody)
    {
        _userNo = userNo;
        _otpLoginSessionKey = otpLoginSessionKey;
    }

    protected override Result ValidateRepeatPassword()
    {
        // OldEmpty is OR-ed onto whatever flags the base check set, so a base failure together
        // with a blank or whitespace-only old password keeps both bits, and None comes back only
        // when every check passes.
        var reqKind = base.ValidateRepeatPassword();

        if (string.IsNullOrWhiteSpace(OldPassword.Value))
        {
            reqKind |= Result.OldEmpty;
        }

        return reqKind;
    }
}
#endregion

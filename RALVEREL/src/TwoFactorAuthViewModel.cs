/*
 * Drives a two-factor verification panel. It collects a one-time code and confirms it either
 * through the login manager (API mode) or through a direct confirmation call. The user can request
 * a new code once a cooldown ends. The constructor formats the method label, creates the digit
 * fields, wires the commands, starts the countdown and subscribes to the login response.
 * ResendTime drops by one each second, and Resend does nothing while it is above zero.
 */
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using Newtonsoft.Json;
using static ProfileMessages;
using UnityEngine;

public class TwoFactorAuthViewModel : PanelViewModel
{
    public enum TwoFactorMethod
    {
        EMAIL  = 0,
        MOBILE = 1,
        GOOGLE = 2,
    }

    /// <summary>
    /// ResendTime starts at this value, so resending is blocked as soon as the panel opens.
    /// </summary>
    private const int LimitResendSec = 60;
    public ObsProperty<int> ResendTime             = new(LimitResendSec);
    public SimpleCommand    ConfirmCommand;
    public SimpleCommand    ResendCommand;
    public ObsProperty<bool> Incorrect = new(false);

    /// <summary>
    /// The constructor fills this with six entries, one per digit. Confirm reads these on Windows,
    /// while other platforms use CodeValue.
    /// </summary>
    private readonly List<ObsProperty<string>> _code = new();

    public List<ObsProperty<string>> Code
    {
        get => _code;
    }

    private readonly ObsProperty<string> _codeValue = new();

    public ObsProperty<string> CodeValue
    {
        get => _codeValue;
    }

    private TwoFactorMethod _method;

    public TwoFactorMethod Method
    {
        get => _method;
        private set => _method = value;
    }

    private string _methodValue;

    public string MethodValue
    {
        get => _methodValue;
        private set => _methodValue = value;
    }

    private string _password;
    private bool _isApi;

    public TwoFactorAuthViewModel(
        IServiceContainer service,
        TwoFactorMethod method,
        string methodValue,
        string password,
        bool isApi)
        : base(service)
    {
        Method = method;
        // MOBILE inserts methodValue into a translated SMS label, GOOGLE shows a fixed label, and
        // EMAIL shows methodValue as given.
        switch (method)
        {
            case TwoFactorMethod.MOBILE:
                MethodValue = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_2fa_sms"), methodValue);
                break;
            case TwoFactorMethod.GOOGLE:
                MethodValue = Singleton2<LocalizationManager>.Instance.Translate("label_2fa_google");
                break;
            default:
                MethodValue = methodValue;
                break;
        }

        _isApi    = isApi;
        _password = password;
        for (int i = 0; i < 6; i++)
        {
            _code.Add(new ObsProperty<string>());
        }

        ConfirmCommand = new SimpleCommand(Confirm);
        ResendCommand  = new SimpleCommand(Resend);
        CountingDown().Forget();

        // Any P_CONN_Login_V2_RES closes and disposes the panel, whatever its content.
        _socketSubscriber.Subscribe<P_CONN_Login_V2_RES>(OnLoginSucceeded);
    }

    async UniTaskVoid CountingDown()
    {
        // For GOOGLE no countdown runs at all.
        if (Method == TwoFactorMethod.GOOGLE)
        {
            return;
        }

        // Resetting to the limit makes a restart after a resend count from 60 again.
        ResendTime.Value = LimitResendSec;

        while (ResendTime.Value > 0)
        {
            // Each pass waits one second and then decrements, so from 60 the loop ends after about
            // 60 seconds with ResendTime at 0.
            await UniTask.WaitForSeconds(1);
            ResendTime.Value--;
        }
    }

    private async void Confirm()
    {
        string _otpCode = string.Empty;

        // On Windows, any blank digit aborts with a warning. Elsewhere, the single CodeValue field
        // must not be blank.
        if (AppEnvironment.IsWindowsPlatform())
        {
            foreach (var element in Code)
            {
                if (string.IsNullOrWhiteSpace(element.Value))
                {
                    Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate("msg_link_email_error3"), MessageBoxKind.Warning);
                    return;
                }

                _otpCode += element;
            }
        }
        else
        {
            if (string.IsNullOrWhiteSpace(CodeValue.Value))
            {
                Singleton2<PopupManager3>.Instance.OpenWithCallback(Singleton2<LocalizationManager>.Instance.Translate("msg_link_email_error3"), MessageBoxKind.Warning);
                return;
            }

            _otpCode = CodeValue.Value;
        }

        // API mode hands the code to the login manager and skips the direct confirmation call.
        if (_isApi)
        {
            VerifyMfaWithApi(_otpCode);
            return;
        }

        var result = await ApiClient.AccountApi.MfaConfirmApi.SendConfirmMfa(_otpCode, _password);
        // A failed request shows a popup chosen by its error type and leaves the panel open.
        if (!result.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return;
        }

        // Result 0 resumes login with the returned token. Result 1 closes the panel, first opening
        // a reset-password popup when popup2 is 3. Any other value goes to the shared error-code
        // handler.
        switch (result.Resp.result)
        {
            case 0:
                Singleton2<LoginManager>.Instance.ResumeLoginWithToken(result.Resp.accessToken).Forget();
                break;
            case 1:
                if (result.Resp.popup2 == 3)
                {
                    Singleton2<PopupManager3>.Instance.ShowGgpassResetPassword(new ResetPasswordViewModel(
                        ContextHelper.GetServiceContainer(),
                        result.Resp.accessToken));
                }

                CloseAndDispose();
                break;
            default:
                ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, "");
                break;
        }
    }

    private async void Resend()
    {
        if (ResendTime.Value > 0)
        {
            return;
        }

        if (_isApi)
        {
            // API mode sends an empty code, and the countdown restarts only if the callback
            // reports result 1.
            VerifyMfaWithApi(string.Empty);
            return;
        }
        else
        {
            // The resend type comes from the enum name; for example, MOBILE gives "MFA_MOBILE".
            var result = await ApiClient.AccountApi.ResendMfa.ResendMfaAsync("MFA_" + _method.ToString(), _password);
            if (!result.IsSucceeded)
            {
                Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
                return;
            }

            if (result.Resp.result != 0)
            {
                ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.Code, _method.ToString(), null, "");
                return;
            }
        }

        // This is reached only after a successful direct resend, and it restarts the 60-second
        // cooldown.
        _ = CountingDown();
    }

    private void OnLoginSucceeded(P_CONN_Login_V2_RES msg)
    {
        CloseAndDispose();
    }

    private void VerifyMfaWithApi(string otpCode)
    {
        // The call is fire-and-forget; its outcome arrives through OnVerifyMfaResult, with the
        // method sent as the enum's text.
        Singleton2<LoginManager>.Instance.VerifyMfaAsync(_password,OnVerifyMfaResult,otpCode,Method.ToString()).Forget();
    }

    private void OnVerifyMfaResult(ApiClient.AccountApi.LoginApi.LoginResponse json)
    {
        // The pattern match also rejects a null response.
        if(json is {result: 1})
        {
            _ = CountingDown();
        }
    }
}

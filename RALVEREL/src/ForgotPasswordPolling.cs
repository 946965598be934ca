/*
 * Polls a forgot-password endpoint through the PollingPresenter base and reacts to the state it
 * returns. Each public Start or Log method stores the key in _cKey, sends one RUM web-view log
 * with its own backend, event and status, and then starts the base cooldown. PollAsync reads _cKey
 * each time it runs. OnPollingResult maps a successful answer to a PopupAction. Success and Cancel
 * close any open forgot-password popup and stop polling through the overridden StopCooldown, which
 * adds a stop log of its own. Wait, failed calls and other values leave polling running.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class ForgotPasswordPolling : PollingPresenter<ApiClient.ApiResult<ApiClient.Account2.PasswordApi.ForgotPasswordResponse>>
{
    /// <summary>
    /// Key sent with every poll. It stays empty until a public method sets it, and each of those
    /// methods overwrites it before starting the cooldown.
    /// </summary>
    private string _cKey = string.Empty;

    public ForgotPasswordPolling(IMessenger messenger, IServiceContainer container) : base(messenger, container)
    {
    }

    /// <summary>
    /// The cooldown defaults to 5. This method passes true as SendRumLogNow's second argument,
    /// while StartForgotPasswordPolling passes false.
    /// </summary>
    public void LogForgotPasswordSuccess(string key, float cooldown = 5f)
    {
        _cKey = key;
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordSuccess, StepStatus.Succeeded), true);
        base.StartCooldown(cooldown);
    }

    /// <summary>
    /// Same pattern with a sign-up start event at Exception status on the
    /// OverlayFullScreen_StatusBar backend, passing true.
    /// </summary>
    public void LogSignUpStartException(string key, float cooldown = 5f)
    {
        _cKey = key;
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.OverlayFullScreen_StatusBar, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Exception), true);
        base.StartCooldown(cooldown);
    }

    /// <summary>
    /// Also reached from OnPollingResult, so each Success or Cancel sends its own log and then this
    /// stop log before the base stops.
    /// </summary>
    public override void StopCooldown()
    {
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordStop, StepStatus.Info), false);
        base.StopCooldown();
    }

    /// <summary>
    /// Differs from LogSignUpStartException only in the External backend and the false second
    /// argument.
    /// </summary>
    public void LogSignUpStartError(string key, float cooldown = 5f)
    {
        _cKey = key;
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Exception), false);
        base.StartCooldown(cooldown);
    }

    protected override async UniTask<ApiClient.ApiResult<ApiClient.Account2.PasswordApi.ForgotPasswordResponse>> PollAsync()
    {
        // Sends the fixed state name "forgotPwState" with the stored key. A poll made before any
        // key is set sends an empty string.
        return await ApiClient.Account2.PasswordApi.ForgotPasswordAsync("forgotPwState", _cKey, false);
    }

    protected override void OnPollingResult(ApiClient.ApiResult<ApiClient.Account2.PasswordApi.ForgotPasswordResponse> result)
    {
        // Failed results are ignored without stopping, so polling simply continues.
        if (result.IsSucceeded)
        {
            // The numeric result is cast to PopupAction. Values other than Wait, Success and
            // Cancel match no case and change nothing.
            switch ((PopupAction)result.Resp.result)
            {
                case PopupAction.Wait:
                    // Wait returns without stopping, so the next poll checks again.
                    return;
                case PopupAction.Success:
                    ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordSuccess, StepStatus.Info), false);
                    // The null-conditional call means nothing happens when no forgot-password
                    // popup is open.
                    Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ForgotPassword, -1L)?.ClosePopup(false);
                    // Stopping after the popup closes ends polling once a final answer has
                    // arrived.
                    StopCooldown();
                    break;
                case PopupAction.Cancel:
                    ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordCancel, StepStatus.Info), false);
                    Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ForgotPassword, -1L)?.ClosePopup(false);
                    StopCooldown();
                    break;
            }
        }
    }

    /// <summary>
    /// The start entry point. It logs a start event with Info status, then begins the cooldown that
    /// drives polling.
    /// </summary>
    public void StartForgotPasswordPolling(string key, float cooldown = 5f)
    {
        _cKey = key;
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordStart, StepStatus.Info), false);
        base.StartCooldown(cooldown);
    }

    public void LogSignUpSuccess(string key, float cooldown = 5f)
    {
        _cKey = key;
        // Sign-up success log on the Default backend with Succeeded status.
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.Default, WebSignUpHost.SignUpEvent.PollingExternalSignUpSuccess, StepStatus.Succeeded), false);
        base.StartCooldown(cooldown);
    }

    public void LogSignUpStop(string key, float cooldown = 5f)
    {
        _cKey = key;
        // Logs a sign-up stop with None status, but still sets the key and starts the cooldown
        // like the other methods.
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateWebViewLog(WebViewBackend.OverlayStatusBar, WebSignUpHost.SignUpEvent.PollingExternalSignUpStop, StepStatus.None), true);
        base.StartCooldown(cooldown);
    }
}

/*
 * Shows a password-change page in a web view and reacts to what the page reports back. The
 * constructor builds the page URL from the site environment, the account's c_key and the selected
 * language. Messages the page posts arrive in OnPostMessageReceived; a success result is
 * serialized again and passed through OnLoadStarted to OnPasswordChanged, which closes the view
 * and shows a confirmation popup. If the embedded page fails to load, the handler switches to the
 * External panel, hooks "alrano" deep links and starts forgot-password polling with the same
 * c_key; Dispose removes the deep-link hook.
 */
using Newtonsoft.Json;
using RALVEREL.WebView;
using UnityEngine.Networking;

/// <summary>
/// Windows 기본 암호 변경 Handler입니다.
/// </summary>
public class ChangePasswordWebPage : WebViewBase
{
    /// <summary>
    /// 암호화 키
    /// </summary>
    private readonly string CKey;

    public ChangePasswordWebPage(Loxodon.Framework.Services.IServiceContainer contaner) : base(contaner, -1L)
    {
        // CKey is read once here and reused for both the page URL and the polling fallback, so a
        // later change to the account's value does not reach this instance.
        CKey = Singleton2<UserAccount>.Instance.c_key;

        var siteURL = "";
        
        // st_local and DEV share a fixed internal host; every other site type uses the external
        // web URL from the API domains.
        switch (AppEnvironment.CurrentSiteType)
        {
            case ServerEnvironment.st_local:
            case ServerEnvironment.DEV:
                siteURL = "http://10.10.3.131:8443";
                break;
            
            default:
                siteURL = ((string)ApiClient.Domains.ExternalWebUrl);
                break;
        }
        
        // The language goes into the query as the integer value of the selected language enum, not
        // as its name.
        base.Url.Value = $"{siteURL}/pw?c_key={CKey}&lang={(int)Singleton2<LocalizationManager>.Instance.GetSelectedLanguage()}";
    }

    protected override void OnLoadStarted(string message)
    {
        // Both a load-start message and a success post end up here; a message that deserializes to
        // null is ignored, and only a non-null response reaches OnPasswordChanged.
        var messageJson = JsonConvert.DeserializeObject<ApiClient.Account2.PasswordApi.ForgotPasswordResponse>(message);
        
        if (messageJson == null)
            return;

        OnPasswordChanged(messageJson);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        
        // Removes the deep-link hook that OnPageLoadFailed may have installed, after the base
        // disposal has run.
        WindowsDeepLinking.Destroy();
    }

    protected override void OnPageFinished()
    {
        // A finished page load stops the forgot-password cooldown on the login view model, if that
        // service is registered.
        var externalLogin = ContextHelper.GetAppContext().GetService<ExternalLoginViewModel>();

        if (externalLogin != null)
            externalLogin.ExternalForgotPasswordModel.StopCooldown();

        base.OnPageFinished();
    }

    protected override void OnExternalPanelSelected()
    {
    }

    protected override void OnPostMessageReceived(string message)
    {
        var _messageAgrs = new UniWebViewMessage(message);

        // Messages without a "result" argument or with a non-integer result are dropped; the
        // integer is cast straight to PopupAction, so a value with no matching case does nothing.
        if (!_messageAgrs.Args.TryGetValue("result", out var value))
            return;
        
        if (!int.TryParse(value, out var resultValue))
            return;
        
        var result = (PopupAction)resultValue;

        switch (result)
        {
            case PopupAction.Success:
                
                // The whole argument dictionary is turned back into JSON so it can be parsed as a
                // ForgotPasswordResponse on the same path as a load-start message.
                OnLoadStarted(JsonConvert.SerializeObject(_messageAgrs.Args));
                
                break;
            
            case PopupAction.Cancel:
                ReloadPage();
                break;
            
            case PopupAction.OpenUrl:
                // The url argument is unescaped before it is opened outside the app; a message
                // without it does nothing.
                if (_messageAgrs.Args.TryGetValue("url", out var __url))
                    OpenUrlExternally(UnityWebRequest.UnEscapeURL(__url));
                break;
            
            case PopupAction.Wait:
                break;
        }
    }

    protected override void OnPageLoadFailed(string message)
    {
        // Only a failure on a panel other than External triggers the fallback; a failure while
        // already on External goes to the base handler and closes the view.
        if (!SelectPanelName.Equals(WebViewBackend.External.ToString()))
        {
            // Deep links with the "alrano" scheme are routed into OnPostMessageReceived, so
            // results coming back from the external browser go through the same switch as in-page
            // posts.
            WindowsDeepLinking.Initialize("alrano", OnPostMessageReceived);

            var externalLogin = ContextHelper.GetAppContext().GetService<ExternalLoginViewModel>();

            // If the view model is not registered, it is created in the service container so the
            // polling can start.
            if (externalLogin == null)
                externalLogin = ServiceContainerExtensions.GetOrCreate<ExternalLoginViewModel>(ContextHelper.GetServiceContainer());

            externalLogin.ExternalForgotPasswordModel.StartForgotPasswordPolling(CKey, 5f);
            SelectPanel(WebViewBackend.External);
            return;
        }

        base.OnPageLoadFailed(message);
        CloseAndDispose();
    }

    private void OnPasswordChanged(ApiClient.Account2.PasswordApi.ForgotPasswordResponse message)
    {
        CloseAndDispose();
        
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_password_complete"), MessageBoxKind.Confirm, -1L);
    }
}

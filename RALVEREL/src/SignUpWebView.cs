/*
 * Builds a sign-up page address from a host chosen by server environment, the account's c_key and
 * the selected language index, then loads it with is_w=0. If that load fails in the embedded
 * panel, the view registers a deep-link callback, starts polling for the sign-up start and reloads
 * the page in the External panel with is_w=1. A success result, from a load event or a post
 * message, stores the email, marks the account as signed up and resumes login with the returned
 * token. The socket login response then closes and disposes the view.
 */
using Cysharp.Threading.Tasks;
using RALVEREL.WebView;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Services;
using Newtonsoft.Json;
using UnityEngine.Networking;

public class SignUpWebView : WebViewBase
{
    private readonly string _CKey;
    /// <summary>
    /// Set by the first parsed response, so later load events or repeated success messages cannot
    /// start a second login.
    /// </summary>
    private bool _succeeded;

    public SignUpWebView(IServiceContainer rootContainer) : base(rootContainer, -1L)
    {
        _CKey = Singleton2<UserAccount>.Instance.c_key;
        var host = string.Empty;
        // DEV and TEST use a fixed internal host; every other environment uses the configured
        // external web URL.
        switch (AppEnvironment.CurrentSiteType)
        {
            case ServerEnvironment.DEV:
            case ServerEnvironment.TEST:
                host = "http://10.10.3.131:8443";
                break;

            default:
                host = (string)ApiClient.Domains.ExternalWebUrl;
                break;
        }

        _urlbase = string.Format("{0}/signup?c_key={1}&lang={2}", host, CKey,
            (int)Singleton2<LocalizationManager>.Instance.GetSelectedLanguage());
        Url.Value = _urlbase + "&is_w=0";
        _socketSubscriber.Subscribe<ProfileMessages.P_CONN_Login_V2_RES>(P_CONN_Login_V2_RES);
    }

    private string _urlbase = string.Empty;

    private string CKey => _CKey;

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Tears down the deep-link handling that OnPageLoadFailed may have registered.
        WindowsDeepLinking.Destroy();
    }

    protected override void OnPageLoadFailed(string error)
    {
        // Only the first failure falls back to the external panel; a failure while already
        // external closes the view.
        if (!SelectPanelName.Equals(WebViewBackend.External.ToString()))
        {
            WindowsDeepLinking.Initialize("alrano", OnPostMessageReceived);
            var signupService = ContextHelper.GetAppContext().GetService<ExternalLoginViewModel>();
            if (signupService == null)
            {
                signupService = ServiceContainerExtensions.GetOrCreate<ExternalLoginViewModel>(ContextHelper.GetServiceContainer());
            }

            signupService.ExternalSignUpModel.PollSignUpStartFromUrl(CKey, 5f);
            Url.Value = _urlbase + "&is_w=1";

            SelectPanel(WebViewBackend.External);
        }
        else
        {
            base.OnPageLoadFailed(error);
            CloseAndDispose();
        }
    }

    protected override void OnPageFinished()
    {
        var model = ContextHelper.GetAppContext().GetService<ExternalLoginViewModel>();
        if (model != null)
        {
            model.ExternalSignUpModel.StopCooldown();
        }

        base.OnPageFinished();
    }

    protected override void OnExternalPanelSelected()
    {
    }

    private void P_CONN_Login_V2_RES(ProfileMessages.P_CONN_Login_V2_RES response)
    {
        CloseAndDispose();
    }

    protected override void OnLoadStarted(string result)
    {
        if (_succeeded)
        {
            return;
        }

        try
        {
            var module = JsonConvert.DeserializeObject<ApiClient.Account2.Resources2.OAuthResponse>(result);

            // Text that deserializes to null is ignored and the view stays open, while malformed
            // JSON throws and closes the view.
            if (module == null)
            {
                return;
            }

            _succeeded = true;
            Singleton2<UserAccount>.Instance.SetEmail(module.email);
            Singleton2<UserAccount>.Instance.SignUp = true;

            Context.GetApplicationContext().GetService<AnalyticsTracker>()?.TrackEventWithLabel(Singleton2<UserAccount>.Instance.GetEmail());
            Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, module.email)
                .ResumeLoginWithToken(module.accessToken, false).Forget();
        }
        catch
        {
            CloseAndDispose();
        }
    }

    protected override void OnPostMessageReceived(string url)
    {
        var webviewMsg = new UniWebViewMessage(url);
        if (!webviewMsg.Args.TryGetValue("result", out var resultValue))
        {
            return;
        }

        // Messages with a missing or non-numeric result are ignored.
        if (!int.TryParse(resultValue, out var result))
        {
            return;
        }

        switch ((PopupAction)result)
        {
            case PopupAction.Success:
                // Args are re-serialized so the success path reuses OnLoadStarted's parsing and
                // its single-login guard.
                OnLoadStarted(JsonConvert.SerializeObject(webviewMsg.Args));
                break;

            case PopupAction.Cancel:
                ReloadPage();
                break;

            case PopupAction.OpenUrl:
                if (webviewMsg.Args.TryGetValue("url", out var openUrlValue))
                {
                    // The URL arrives escaped in the message and is decoded before opening.
                    OpenUrlExternally(UnityWebRequest.UnEscapeURL(openUrlValue));
                }

                break;
        }
    }
}

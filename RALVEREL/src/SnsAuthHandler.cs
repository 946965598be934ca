/*
 * Opens a web popup for Google, Apple or Facebook sign-in and turns the popup's first posted
 * message into an action. Each Start* method returns if its popup type is already open. Otherwise
 * it shows a DeepLinkWebView bound to PostMessageTestCallback and clears _receiveMessage so that
 * one reply is handled. The Request* and LinkAccount methods first store a callback in
 * _onSuccessAccountLinkage; the reply then goes to that callback instead of the login path, and
 * the callback is cleared after use. The constructor loads per-provider domains and web view
 * backends from localization keys, with fixed fallbacks.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;
using Cysharp.Threading.Tasks;

public class SnsAuthHandler : Singleton2<SnsAuthHandler>
{
    /// <summary>
    /// Counts popups opened by the Start* methods that increment it. Once it reaches a method's
    /// threshold, that method stops using the configured backend and uses its own fixed one.
    /// </summary>
    int _showCount;

    /// <summary>
    /// While true, PostMessageTestCallback ignores further messages, so a popup is acted on at most
    /// once. Each Start* method clears it when it opens a popup.
    /// </summary>
    private bool _receiveMessage = false;
    private UnityAction<string> _onSuccessAccountLinkage = null;

    /// <summary>
    /// Both arrays are filled in Google, Apple, Facebook order and are indexed by (int)snsType, so
    /// a provider's integer value picks the entry at that position.
    /// </summary>
    private string[] _snsDomains;
    private WebViewBackend[] _snsWebViewType;


	/// <summary> SNS 로그인 웹팝업 오픈 </summary>
	public void StartGuideAuth(LoginProvider snsType)
    {
        // TryGetPopup finds an open SnsAuthWebPopup of this type. If one exists the call does
        // nothing, so _receiveMessage and _showCount stay as they are.
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>(PopupType2.Guide, out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
            return;

        // Uses the per-provider backend while _showCount is below 5, and Overlay afterwards.
        Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 5 ? _snsWebViewType[(int)snsType] : WebViewBackend.Overlay, PostMessageTestCallback));

        if (AppEnvironment.CurrentSiteType != ServerEnvironment.STAGE)
            _showCount += 0;

        _receiveMessage = false;
    }

	/// <summary> 소셜 계정 연동 </summary>
	/// <param name="snsType">Google, Facebook, Apple</param>
	public void LinkAccount(LoginProvider snsType, UnityAction<string> callback)
    {
        // The callback is stored before the popup check, so it replaces any earlier one even when
        // StartStageAuth returns early because its popup is already open.
        _onSuccessAccountLinkage = callback;
        StartStageAuth(snsType);
    }

	/// <summary> 소셜 계정으로 회원 가입 </summary>
	/// <param name="snsType">Google, Facebook, Apple</param>
	public void StartSignUpAuth(LoginProvider snsType)
    {
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>(PopupType2.SignUp, out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//회원가입은 한번만..
            return;

        // Example: with _showCount at 2 the configured backend is used and, outside CheckLive, the
        // count becomes 3, so the next sign-up popup opens with WebViewBackend.External.
        Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 3 ? _snsWebViewType[(int)snsType] : WebViewBackend.External, PostMessageTestCallback));

        if (AppEnvironment.CurrentSiteType != ServerEnvironment.CheckLive)
            _showCount++;

        _receiveMessage = false;
    }

    /// <summary>
    /// 회원가입
    /// 계정연동
    /// </summary>
    /// <param name="data"></param>
    private void PostMessageTestCallback(string data)
    {
        // Only the first message after a Start* call gets past this check.
        if (_receiveMessage == true)
            return;

        try
        {
			UniWebViewMessage msg = new UniWebViewMessage(data);
			// Args is serialized back to JSON and read as PostMessage, turning the message's
			// argument map into typed fields; keys absent from the message keep the property
			// defaults.
			PostMessage alert = JsonConvert.DeserializeObject<PostMessage>(JsonConvert.SerializeObject(msg.Args));

			// A null, empty or unknown tokenSubject becomes NONE, which sends the reply to the
			// parameter-error box unless an earlier branch matches.
			if (Enum.TryParse<LoginProvider3>(alert.tokenSubject, out LoginProvider3 tokenSubject) == false)
				tokenSubject = LoginProvider3.NONE;

            // Set only after parsing succeeds, so a message that throws while parsing leaves the
            // popup open to a later message.
            _receiveMessage = true;

            // Branches are checked in order: server error, password reset, MFA, missing
            // parameters, account linking, then normal login. An MFA subject whose methodType does
            // not parse falls through to the later branches.
            if(alert.error)
            {
                ErrorPopups.TryHandleErrorCode(alert.result, alert.code, alert.accessToken, alert.desc, string.Empty);
            }
			else if (alert.isPasswordSetRequired == true)
            {
                // The reset popup gets only the access token; the two empty strings fill its other
                // arguments.
                Singleton2<PopupManager3>.Instance.ShowGgpassResetPassword(new LoginPasswordChangeViewModel(ContextHelper.GetServiceContainer(), string.Empty, string.Empty, alert.accessToken));
            }
            else if ((tokenSubject == LoginProvider3.OAUTH_GOOGLE_MFA || tokenSubject == LoginProvider3.OAUTH_APPLE_MFA || tokenSubject == LoginProvider3.OAUTH_FACEBOOK_MFA)
                && Enum.TryParse<TwoFactorAuthViewModel.TwoFactorMethod>(alert.methodType, out TwoFactorAuthViewModel.TwoFactorMethod methodType))
            {
                // WithAccount gets the provider and user id without resuming login here; the
                // access token goes to the MFA popup instead.
                Singleton2<LoginManager>.Instance.WithAccount(ToLoginProvider(tokenSubject), alert.oauthUserId);
                Singleton2<PopupManager3>.Instance.ShowGgpassMfa(new TwoFactorAuthViewModel(ContextHelper.GetServiceContainer(), methodType, alert.methodValue, alert.accessToken, false));
            }
            else if (tokenSubject == LoginProvider3.NONE || string.IsNullOrWhiteSpace(alert.oauthUserId) || string.IsNullOrWhiteSpace(alert.accessToken))
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("ggpass_parameter_error"), string.Empty, string.Empty, null, null, SizeCategory.Small, PopupCode.Common);
            }
			else if (_onSuccessAccountLinkage != null)
			{
				_onSuccessAccountLinkage.Invoke(alert.accessToken);
			}
            else
            {
			    Singleton2<UserAccount>.Instance.SetEmail(alert.email);
			    // ResumeLoginWithToken is not awaited; Forget lets it run on while this callback
			    // returns.
			    Singleton2<LoginManager>.Instance.WithAccount(ToLoginProvider(tokenSubject), alert.oauthUserId).ResumeLoginWithToken(alert.accessToken, false).Forget();
            }

            // Cleared after every branch, including errors and password resets, so a stored
            // linking callback serves at most one reply.
            _onSuccessAccountLinkage = null;
		}
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }

	/// <summary> 구글, 애플, 계정 연동 </summary>
	/// <param name="snsType">Google, Facebook, Apple</param>
	public void StartSilentAuth(LoginProvider snsType)
    {
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>((PopupType2)(-3), out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
            return;

        // Uses the configured backend until _showCount reaches 7, then Overlay.
        Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 7 ? _snsWebViewType[(int)snsType] : WebViewBackend.Overlay, PostMessageTestCallback));

        if (AppEnvironment.CurrentSiteType != (ServerEnvironment)8)
            _showCount++;

        // This clears the flag so the popup's first message is handled.
        _receiveMessage = false;
    }

    public void StartTestAuth(LoginProvider snsType)
    {
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>((PopupType2)(-44), out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
            return;

        Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 5 ? _snsWebViewType[(int)snsType] : WebViewBackend.OverlayFullScreen, PostMessageTestCallback));

        if (AppEnvironment.CurrentSiteType != ServerEnvironment.TEST)
            _showCount += 0;

        _receiveMessage = false;
    }

	public void RequestSignUpLink(LoginProvider sns, UnityAction<string> callback)
	{
        _onSuccessAccountLinkage = callback;
        StartSignUpAuth(sns);
	}

	public void RequestSilentLink(LoginProvider sns, UnityAction<string> callback)
	{
        // Same pattern as LinkAccount: the callback is set first, then the matching Start* method
        // opens the popup.
        _onSuccessAccountLinkage = callback;
        StartSilentAuth(sns);
	}

    public SnsAuthHandler()
    {
        // TEST and CheckLive reuse the DEV localization keys. Every other
        // environment uses its own name as the key suffix.
        string strCurrentSiteType = string.Empty;

        switch (AppEnvironment.CurrentSiteType)
        {
            case ServerEnvironment.TEST:
            case ServerEnvironment.CheckLive:
                strCurrentSiteType = ServerEnvironment.DEV.ToString();
                break;

            default:
                strCurrentSiteType = AppEnvironment.CurrentSiteType.ToString();
                break;
        }

        try
        {
            // Keys are built from the environment name; for example, running in TEST reads
            // "SNS_DOMAIN_GOOGLE_DEV".
            _snsDomains = new string[] 
            { 
                Singleton2<LocalizationManager>.Instance.Translate("SNS_DOMAIN_GOOGLE_" + strCurrentSiteType), 
                Singleton2<LocalizationManager>.Instance.Translate("SNS_DOMAIN_APPLE_" + strCurrentSiteType), 
                Singleton2<LocalizationManager>.Instance.Translate("SNS_DOMAIN_FACEBOOK_" + strCurrentSiteType)
            };

            // Each backend name comes from a key of the form webview_{OSType}_{provider}.
            // Enum.Parse throws when the translated text is not a WebViewBackend name.
            _snsWebViewType = new WebViewBackend[] 
            {
                (WebViewBackend)Enum.Parse(typeof(WebViewBackend), Singleton2<LocalizationManager>.Instance.Translate(string.Format("webview_{0}_{1}", AppEnvironment.OSType, LoginProvider.google.ToString()))),
                (WebViewBackend)Enum.Parse(typeof(WebViewBackend), Singleton2<LocalizationManager>.Instance.Translate(string.Format("webview_{0}_{1}", AppEnvironment.OSType, LoginProvider.apple.ToString()))),
                (WebViewBackend)Enum.Parse(typeof(WebViewBackend), Singleton2<LocalizationManager>.Instance.Translate(string.Format("webview_{0}_{1}", AppEnvironment.OSType, LoginProvider.facebook.ToString()))),
            };
        }
        catch
        {
            // Any exception in the block above replaces both arrays, even if the domains were
            // already read. The domains then come from ApiClient at indexes 0 to 2, and every
            // provider uses External.
            _snsDomains = new string[]
            {
                ApiClient.Domains.GetSnsAuth(0).ToString(),
                ApiClient.Domains.GetSnsAuth(1).ToString(),
                ApiClient.Domains.GetSnsAuth(2).ToString()
            };

			_snsWebViewType = new WebViewBackend[]
			{
				WebViewBackend.External,
				WebViewBackend.External,
				WebViewBackend.External
			};
		}
    }

    /// <summary> 
    /// SNS 로그인 웹팝업 오픈
    /// Sns 별 웹뷰 오픈 타입이 다름
    /// </summary>
    /// <param name="snsType">Google, Facebook, Apple</param>
    public void StartClubAuth(LoginProvider snsType)
    {
		if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>(PopupType2.ClubMemberDetailTracePlayer, out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
			return;

		Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 0 ? _snsWebViewType[(int)snsType] : WebViewBackend.OverlayFullScreen_StatusBar, PostMessageTestCallback));

		if (AppEnvironment.CurrentSiteType != ServerEnvironment.Live)
			_showCount += 0;

		_receiveMessage = false;
	}

    /// <summary> SNS 로그인 웹팝업 오픈 </summary>
    public void StartStageAuth(LoginProvider snsType)
    {
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>((PopupType2)(-37), out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
            return;

        // Uses the configured backend below 3 and OverlayFullScreen afterwards. Both LinkAccount
        // and RequestAccountLink route here.
        Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 3 ? _snsWebViewType[(int)snsType] : WebViewBackend.OverlayFullScreen, PostMessageTestCallback));

        if (AppEnvironment.CurrentSiteType != ServerEnvironment.STAGE)
            _showCount++;

        _receiveMessage = false;
    }

    public void RequestAccountLink(LoginProvider sns, UnityAction<string> callback)
    {
        _onSuccessAccountLinkage = callback;
        StartStageAuth(sns);
    }

	public void RequestCouponLink(LoginProvider sns, UnityAction<string> callback)
	{
		_onSuccessAccountLinkage = callback;
		StartCouponAuth(sns);
	}

	/// <summary> 소셜 계정 연동 </summary>
	/// <param name="snsType">Google, Facebook, Apple</param>
	public void StartCouponAuth(LoginProvider snsType)
	{
		if (Singleton2<PopupManager3>.Instance.TryGetPopup<RALVEREL.SnsAuthWebPopup>(PopupType2.CouponRewardPopup, out RALVEREL.SnsAuthWebPopup popup, -1L) == true)//로그인은 한번만..
			return;

		// Uses the configured backend only while _showCount is 0; from 1 on it uses
		// OverlayStatusBar.
		Singleton2<PopupManager3>.Instance.ShowGgpassSnsAuth(new DeepLinkWebView(ContextHelper.GetServiceContainer(), _snsDomains[(int)snsType], snsType, _showCount < 1 ? _snsWebViewType[(int)snsType] : WebViewBackend.OverlayStatusBar, PostMessageTestCallback));

		if (AppEnvironment.CurrentSiteType != ServerEnvironment.TEST)
			_showCount++;

		// Same as StartSilentAuth: the flag is cleared so this popup's first reply is handled.
		_receiveMessage = false;
	}

	/// <summary>
	/// The account kind of a token subject; the MFA subjects belong to the same provider.
	/// </summary>
	private static LoginProvider2 ToLoginProvider(LoginProvider3 tokenSubject)
	{
		switch (tokenSubject)
		{
			case LoginProvider3.OAUTH_GOOGLE:
			case LoginProvider3.OAUTH_GOOGLE_MFA:
				return LoginProvider2.google;
			case LoginProvider3.OAUTH_APPLE:
			case LoginProvider3.OAUTH_APPLE_MFA:
				return LoginProvider2.apple;
			case LoginProvider3.OAUTH_FACEBOOK:
			case LoginProvider3.OAUTH_FACEBOOK_MFA:
				return LoginProvider2.facebook;
			// NONE and any subject not listed above map to none.
			default:
				return LoginProvider2.none;
		}
	}

	[System.Serializable]
    public class PostMessage
    {
        /// <summary>
        /// These three start as empty strings, so missing JSON keys leave them non-null.
        /// methodType, methodValue and tokenSubject stay null when absent, and Enum.TryParse on
        /// null returns false.
        /// </summary>
        public string accessToken { get; set; } = string.Empty;
        public string email { get; set; } = string.Empty;
        public string oauthUserId { get; set; } = string.Empty;

        public int result { get; set; }
        public bool error { get; set; }
        public string code { get; set; } = string.Empty;
        public string methodType { get; set; }
        public string methodValue { get; set; }
        public string tokenSubject { get; set; }
        public bool isPasswordSetRequired { get; set; }
        public ApiClient.AccountApi.Description desc { get; set; }
    }
}

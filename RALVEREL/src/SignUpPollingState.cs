/*
 * Polls the account API for the state of an external sign-up, using a key that each Poll* entry
 * method stores before it starts the inherited cooldown. Every entry method first sends a RUM
 * web-view log with its own backend, event and status. PollAsync requests the "signupState" for
 * the stored key, and OnPollingResult acts on the result code it gets back. On Success it records
 * the email, marks the account signed up and resumes login, unless the account is already signed
 * up; on Cancel it closes the sign-up popup. Both outcomes end in StopCooldown, which logs a stop
 * event first.
 */
using Cysharp.Threading.Tasks;

using RALVEREL.Rum;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

/// <summary>
/// external signup popup polling mission
/// </summary>
public class SignUpPollingState : PollingPresenter<ApiClient.ApiResult<ApiClient.Account2.Resources2.OAuthResponse>> {
	/// <summary>
	/// Holds the key from the most recent Poll* call, and every later request sends it; until such
	/// a call it is empty.
	/// </summary>
	private string _cKey = string.Empty;

	public SignUpPollingState(IMessenger messenger, IServiceContainer container) : base(messenger, container) {
	}

	/// <summary>
	/// stop
	/// </summary>
	/// <param name = "key">key param. use get state</param>
	/// <param name = "startDelay">default 5f</param>
	public void PollSignUpStop(string key, float startDelay = 5f) {
		// Each Poll* method follows the same three steps. It sends a RUM log whose backend, event,
		// status and bool argument differ from method to method, stores the key, then starts the
		// base cooldown with the delay, five seconds by default.
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.InAppBrowser, WebSignUpHost.SignUpEvent.PollingExternalSignUpStop, StepStatus.Stopped), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	/// <summary>
	/// start
	/// </summary>
	/// <param name = "key">key param. use get state</param>
	/// <param name = "startDelay">default 5f</param>
	public void PollSignUpStartFromUrl(string key, float startDelay = 5f) {
		// Unlike the stop method, this one logs the Vuplex backend with a Requested status.
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Vuplex, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Requested), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}
	
	/// <summary>
	/// start failed
	/// </summary>
	/// <param name = "key">key param. use get state</param>
	/// <param name = "startDelay">default 5f</param>
	public void PollSignUpStartFailed(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.InAppBrowser, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Failed), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}
	
	/// <summary>
	/// change password by session
	/// </summary>
	/// <param name = "key">key param. use get state</param>
	/// <param name = "startDelay">default 5f</param>
	public void PollForgotPasswordSuccess(string key, float startDelay = 5f)
	{
		// The logged event is a forgot-password one, but polling still sends the same signupState
		// request from PollAsync.
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.UniSafe, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordSuccess, StepStatus.Start), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	/// <summary>
	/// cancel
	/// </summary>
	/// <param name = "key">key param. use get state</param>
	/// <param name = "startDelay">default 5f</param>
	public void PollSignUpCancelAlt(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.SystemBrowser, WebSignUpHost.SignUpEvent.PollingExternalSignUpCancel, StepStatus.None), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollForgotPasswordStart(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.InAppBrowser, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordStart, StepStatus.Pending), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollLoadState(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Default, WebSignUpHost.SignUpEvent.Load, StepStatus.None), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollForgotPasswordCancel(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.InAppBrowser, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordCancel, StepStatus.Start), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollChangedUrl(string key, float startDelay = 5f) {
		// Logged as a URL change on the Embedded backend; the key and cooldown are handled the
		// same as in the sign-up methods.
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Embedded, WebSignUpHost.SignUpEvent.ChangedUrl, StepStatus.Pending), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollForgotPasswordCancelInfo(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Default, WebSignUpHost.SignUpEvent.PollingExternalForgotPasswordCancel, StepStatus.Info), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollSignUpFailedRetry(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Failed), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollSignUpCancelFailed(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpCancel, StepStatus.Failed), true);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollSignUpStartInfo(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpStart, StepStatus.Info), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollSignUpSuccessSucceeded(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Default, WebSignUpHost.SignUpEvent.PollingExternalSignUpSuccess, StepStatus.Succeeded), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	public void PollChangedUrlException(string key, float startDelay = 5f) {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.Embedded, WebSignUpHost.SignUpEvent.ChangedUrl, StepStatus.Exception), false);
		_cKey = key;
		base.StartCooldown (startDelay);
	}

	/// <summary>
	/// Logs a stop event and then delegates. OnPollingResult calls this on Success and Cancel, so
	/// both outcomes also send this log.
	/// </summary>
	public override void StopCooldown () {
		ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpStop, StepStatus.Info), false);
		base.StopCooldown ();
	}

	/// <summary>
	/// external signup state
	/// </summary>
	/// <returns></returns>
	protected override async UniTask<ApiClient.ApiResult<ApiClient.Account2.Resources2.OAuthResponse>> PollAsync () {
		// Each poll sends the key stored by the latest Poll* call, so a new call changes what the
		// following polls request.
		return await ApiClient.Account2.Resources2.RequestSignUp ("signupState", _cKey, false);
	}

	/// <summary>
	/// success
	/// </summary>
	/// <param name="param"></param>
	protected override void OnPollingResult (ApiClient.ApiResult<ApiClient.Account2.Resources2.OAuthResponse> param) {
		// A failed request returns early without calling StopCooldown here, so the popup and
		// account are left as they are.
		if (true != param.IsSucceeded) {
			return;
		}

		var state = param.Resp;
		// The raw result is cast to PopupAction. Wait and OpenUrl do nothing, and a code that
		// matches no case also leaves the switch without acting.
		switch ((PopupAction) state.result) {
			case PopupAction.Wait:
			case PopupAction.OpenUrl:
				break;
			
			case PopupAction.Success: {
				ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpSuccess, StepStatus.Info), false);

				var popup = Singleton2<PopupManager3>.Instance.GetPopup (PopupType2.SignUp, -1L);
				// isDone becomes true only while SignUp is still false. Either no valid sign-up
				// popup exists, or one is open and gets closed first. If SignUp is already true,
				// neither branch sets it and only the stop below runs.
				bool isDone = false;
				if (false == UnityExtensions.IsValid (popup)) {
					if (false == Singleton2<UserAccount>.Instance.SignUp) {
						isDone = true;
					}
				} else if (false == Singleton2<UserAccount>.Instance.SignUp) {
					// 미션 확인 시에 이미 회원가입 팝업이 열려 있는 경우에는 닫기를 한다.
					popup.ClosePopup (false);
					isDone = true;
				}

				if (isDone) {
					// The email is stored before the analytics call, which reads it back from the
					// account.
					Singleton2<UserAccount>.Instance.SetEmail (state.email);
					Singleton2<UserAccount>.Instance.SignUp = true;

					Context.GetApplicationContext()
					.GetService<AnalyticsTracker>()
					?.TrackEventWithLabel(Singleton2<UserAccount>.Instance.GetEmail());

					// Resumes login under the email provider with the returned access token.
					// Forget drops the UniTask, so this handler does not wait for the login to
					// finish.
					Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, state.email)
					.ResumeLoginWithToken(state.accessToken, false)
					.Forget();
				}
				
				// Polling stops after Success whether or not the account was updated.
				StopCooldown ();
				break;
			}
			
			case PopupAction.Cancel:
				ProjectExtensions.SendRumLogNow (RumLogData.CreateWebViewLog (WebViewBackend.External, WebSignUpHost.SignUpEvent.PollingExternalSignUpCancel, StepStatus.Info), false);

				// Closes a sign-up popup only when GetPopup returns one; the account is left
				// unchanged.
				Singleton2<PopupManager3>.Instance.GetPopup (PopupType2.SignUp, -1L)?.ClosePopup (false);

				StopCooldown ();
				break;
		}
	}
}

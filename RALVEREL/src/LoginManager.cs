/*
 * Drives the client's login lifecycle. Manual, automatic and MFA-backed logins, plus session-key
 * relogins after the socket reconnects, all go through LoginGuardedAsync. That method sets
 * CurState to Processing and then to Done or Failed, based on ServerLoginAsync. ServerLoginAsync
 * runs LoginService, logs each stage, stores the session key and the saved credentials, pushes the
 * user data and publishes a LoginResponseMessage on Messenger. OnFailed routes failures by error
 * code to retry prompts, account popups or Logout. ConnectMessages from NetworkHub.Messenger start
 * ReloginWatchAsync, which retries with the session key until a 30-second deadline.
 */
using System;
using System.Reflection;
using Cysharp.Threading.Tasks;
using RALVEREL;
using RALVEREL.Rum;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class LoginManager : Singleton2<LoginManager>
{
    /// <summary>
    /// Deadline for one ReloginWatchAsync run. It is checked before each attempt, so an attempt
    /// that starts just before the deadline still runs to completion.
    /// </summary>
    private const float ReloginTimeoutSec = 30f;

    /// <summary>
    /// This channel is separate from NetworkHub.Messenger. A LoginResponseMessage is published on
    /// it after every successful server login, relogins included.
    /// </summary>
    public readonly Messenger Messenger = new Messenger();

    public ConnectionState CurState
    {
        get => _curState;
        private set => _curState = value;
    }
    /// <summary>
    /// Processing works as the re-entry lock for LoginGuardedAsync. AwaitReconnect is set when a
    /// relogin watch starts, and None is set by Logout. Done is set by ServerLoginAsync,
    /// LoginGuardedAsync and OnLoginResponse.
    /// </summary>
    private ConnectionState _curState;

    /// <summary>
    /// False during AwaitReconnect, so a session being relogged reads as not logged in.
    /// </summary>
    public bool IsLogined => CurState == ConnectionState.Done;

    public LoginProvider2 Account => _account;
    private LoginProvider2 _account;

    public string Id => _id;
    private string _id;

    public string SessionKey
    {
        get => _sessionKey;
        private set => _sessionKey = value;
    }
    /// <summary>
    /// Starts empty. A blank key stops OnConnectMessage from starting a relogin watch and ends a
    /// running watch at its next loop check.
    /// </summary>
    private string _sessionKey = string.Empty;

    public string SavedId => _savedId.Value;
    /// <summary>
    /// The stored int is narrowed to byte before the cast. A stored 0 is what AutoLoginAsync treats
    /// as no saved login.
    /// </summary>
    public LoginProvider2 SavedAccountType => (LoginProvider2)(byte)_savedAccountType.Value;

    /// <summary>
    /// Holds the ConnectMessage and LoginResponse subscriptions on NetworkHub.Messenger until Reset
    /// disposes it.
    /// </summary>
    private readonly MessageSubscriber _socketSubscriber;
    private readonly IntSetting _savedAccountType;
    private readonly StringPreference _savedPasswordAuto;
    private readonly StringPreference _savedId;
    /// <summary>
    /// False until the first successful ServerLoginAsync. It gates only the start of
    /// ReloginWatchAsync.
    /// </summary>
    private bool _reconnectEnabled;
    /// <summary>
    /// Every ServerLoginAsync call clears this, even one that fails. After that, AutoLoginAsync
    /// does nothing until EnableAutoLogin runs.
    /// </summary>
    private bool _autoLoginEnabled = true;

    public LoginManager()
    {
        _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger)
            .Subscribe<NetworkMessages.ConnectMessage>(OnConnectMessage)
            .Subscribe<PacketIds.LoginResponse>(OnLoginResponse);
        // The int setting defaults to 0, which AutoLoginAsync reads as "never logged in".
        _savedAccountType = new IntSetting("LoginType", true, 0);
        _savedId = new StringPreference("UserID", true, null);
        _savedPasswordAuto = new StringPreference("Password_Auto", true, null);
    }

    public string GetSavedUserId() => _savedId.Value;

    public LoginProvider2 GetSavedAccountType() => (LoginProvider2)(byte)_savedAccountType.Value;

    public string GetLoginId() => _id;

    public string GetSessionKey() => _sessionKey;

    public ConnectionState GetLoginState() => _curState;

    // 로그인
    public LoginManager WithAccount(LoginProvider2 account, string id)
    {
        // Only records the account type and id that ServerLoginAsync sends with the next request.
        // It returns this so a login call can be chained, e.g. WithAccount(provider,
        // id).LoginWithToken(token).
        _account = account;
        _id = id;

        return this;
    }

    // 로그인
    public async UniTask LoginWithToken(string accessToken, bool terminatePreConnection = false)
    {
        // The result is not returned. Callers learn the outcome from CurState or from the
        // LoginResponseMessage on Messenger.
        await LoginOnceAsync(LoginKind.login, accessToken, terminatePreConnection);
    }

    public async UniTask ResumeLoginWithToken(string accessToken, bool terminatePreConnection = false)
    {
        // Takes the same LoginKind.login path as LoginWithToken. OnFailed's default retry button
        // calls this.
        await LoginOnceAsync(LoginKind.login, accessToken, terminatePreConnection);
    }

    /// <summary>
    /// 세션키 초기화.
    /// </summary>
    public void ClearSessionKey()
    {
        // Emptying the key also makes a running relogin watch exit quietly on its next loop check.
        SessionKey = string.Empty;
    }
    
    // 자동로그인
    public async UniTask AutoLoginAsync()
    {
        // This flag is cleared by any earlier ServerLoginAsync call, so auto-login only runs
        // before the first attempt unless re-enabled.
        if (!_autoLoginEnabled)
            return;
        // 로그인 한 적이 없는 경우
        if ((byte)_savedAccountType.Value == 0 ||
            string.IsNullOrWhiteSpace(_savedId.Value) ||
            string.IsNullOrWhiteSpace(_savedPasswordAuto.Value))
        {
            return;
        }
        
        // Restores the saved account and id, then sends the stored auto-login password as the
        // token.
        WithAccount((LoginProvider2)(byte)_savedAccountType.Value, _savedId.Value);
        
        await LoginOnceAsync(LoginKind.auto_login, _savedPasswordAuto.Value, false);
    }

    private async UniTask<bool> LoginGuardedAsync(LoginKind loginType, string accessToken, bool terminatePreConnection)
    {
        // A call made while another is in flight returns false without changing state. In the
        // relogin loop that counts as a failed attempt followed by a 500 ms wait.
        if (CurState == ConnectionState.Processing)
            return false;

        CurState = ConnectionState.Processing;
        
        var ret = await ServerLoginAsync(loginType, accessToken, terminatePreConnection);
        // This overwrites whatever OnLoginResponse or Logout set while the login was awaited. For
        // example, Logout sets None inside OnFailed, and it ends as Failed here.
        CurState = ret ? ConnectionState.Done : ConnectionState.Failed;
        return ret;
    }

    private async UniTask LoginOnceAsync(LoginKind login, string accessToken, bool terminatePreConnection)
    {
        var retryMessage = string.Concat(MethodBase.GetCurrentMethod().ReflectedType.Name, ".",
            MethodBase.GetCurrentMethod().Name);
        
        // The loading popup wraps the guarded login, and its bool result is discarded.
        Singleton2<PopupManager3>.Instance.ShowLoading(true, true, retryMessage, false, 11f);
        await LoginGuardedAsync(login, accessToken, terminatePreConnection);
        Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
    }

    public void StopReconnect()
    {
        // A watch already running is unaffected, because the flag is only read when
        // ReloginWatchAsync starts.
        _reconnectEnabled = false;
    }

    public void PauseReconnect()
    {
        // Has the same effect as StopReconnect: only new watches are blocked.
        _reconnectEnabled = false;
    }

    public void ResumeReconnect()
    {
        _reconnectEnabled = true;
    }

    /// <summary>
    /// Lets the next AutoLoginAsync call proceed again.
    /// </summary>
    public void EnableAutoLogin()
    {
        _autoLoginEnabled = true;
    }

    /// <summary>
    /// 세션키 초기화.
    /// </summary>
    public void ResetSessionKey()
    {
        SessionKey = string.Empty;
    }
    
    private void OnConnectMessage(NetworkMessages.ConnectMessage msg)
    {
        // A watch starts only in the main or test process, and only after a completed login that
        // still holds a non-blank session key.
        if (AppEnvironment.IsMainProcess() || AppEnvironment.IsTestProcess())
        {
            if (CurState == ConnectionState.Done && !string.IsNullOrWhiteSpace(SessionKey))
            {
                ReloginWatchAsync().Forget();
            }
        }
    }

    private void OnLoginResponse(PacketIds.LoginResponse rsp)
    {
        // A server-pushed response updates the key and marks Done directly, bypassing the
        // Processing lock.
        SessionKey = rsp.session_key;
        CurState = ConnectionState.Done;
    }

    private void RestartReloginWatch()
    {
        // Passed as the retry callback of the connection-failed popup. Each call starts a fresh
        // watch, subject to the same entry checks.
        ReloginWatchAsync().Forget();
    }

    private async UniTaskVoid ReloginWatchAsync()
    {
        // _onRelogin is checked and set before the first await, so a second ConnectMessage during
        // a running watch returns here. CurState moves to AwaitReconnect before the
        // start-controller check.
        if (!_reconnectEnabled || _onRelogin) return;
        CurState = ConnectionState.AwaitReconnect;
        _onRelogin = true;
        
        // With the start controller present, the watch only resets its sequence and returns early,
        // clearing _onRelogin and leaving CurState at AwaitReconnect.
        if (Singleton2<GameViewRegistry>.Instance.TryGetStartController(out var startController))
        {
            startController.ChangeSequence(RALVEREL.StartController.StartSequence.none);
            _onRelogin = false;
            return;
        }
        
        // The deadline is taken before the 1-second settle delay, so about 29 seconds are left for
        // retries.
        var endTime = DateTime.UtcNow.AddSeconds(ReloginTimeoutSec);
        var retryMessage = string.Concat(MethodBase.GetCurrentMethod().ReflectedType.Name, ".",
            MethodBase.GetCurrentMethod().Name);
        Singleton2<PopupManager3>.Instance.ShowLoading(true, true, retryMessage, false, 11f);
        
        // 소켓 정상화되도록 대기
        await UniTask.Delay(1000);

        // Stays true only if the deadline passes with no exit condition reached, and only then is
        // the failure popup shown.
        bool failed = true;
        
        while (DateTime.UtcNow < endTime)
        {
            // Leaving the Main scene or clearing the session key ends the watch with no failure
            // popup. An example is Logout loading the Start scene.
            if (!SceneRouter.IsCurrentScene(AppScene.Main) || string.IsNullOrWhiteSpace(SessionKey))
            {
                failed = false;
                break;
            }
            
            // 세션키로 접속시도
            if (await LoginGuardedAsync(LoginKind.relogin, SessionKey, true))
            {
                failed = false;
                break;
            }

            // Each iteration therefore takes at least 500 ms plus the time of the login attempt.
            await UniTask.Delay(500);
        }
        
        Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

        if (failed)
        {
            // The popup's retry action restarts the whole watch with a new 30-second deadline.
            Singleton2<PopupManager3>.Instance.ShowConnectionFailedPopup(RestartReloginWatch);
        }

        // Cleared only after the popup is shown, so a retry made through it can pass the entry
        // guard.
        _onRelogin = false;
    }
    
    // 이중호출 방지
    private bool _onRelogin = false;
    
    // 강제 종료
    public void Logout(bool clearSaved)
    {
        // Permanently erases the saved account, id and auto-login password, then releases the open
        // event's resources.
        if (clearSaved)
        {
            // 캐시된 정보 모두 영구 삭제
            ClearSavedLogin();
            
            // 오픈 이벤트 처리
            ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReleaseResources();
        }

        // 로그인 후에만 동작
        if (CurState == ConnectionState.Done)
        {
            // Data stores are cleared only from Done. A logout during AwaitReconnect, Processing
            // or Failed skips them.
            Singleton2<UserAccount>.Instance.Reset();
            
            // 각종 데이터 매니저 정리
            DataManager.Instance.Clear();
            Singleton2<TableManager>.Instance.ClearTables();
            Singleton2<ClubLobbyManager>.Instance.Clear();
            Singleton2<TournamentRegistry>.Instance.ResetRegistrations();
            Singleton2<LuckyDrawController>.Instance.ClearEvent();
            ClubPermissions.KeyRegistry.Reset();
            
            Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
            
            Singleton2<LobbyController>.Instance.ClearLobbyData();
        }
        // The key and state are reset in every case. The empty key also stops any running relogin
        // loop.
        SessionKey = string.Empty;
        CurState = ConnectionState.None;

        // Cancels the network bridge before returning to the Start scene.
        NetworkBridge.Cancel();
        SceneRouter.LoadScene(AppScene.Start);
    }

    private async UniTask<bool> ServerLoginAsync(LoginKind loginType, string accessToken, bool terminatePreConnection)
    {
        // Disables auto-login at the start of every attempt, before its outcome is known.
        _autoLoginEnabled = false;
        
        // Polls every 100 ms with no limit for as long as the hub stays paused.
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }
        
        ProjectExtensions.SendRumLogNow(RumLogData.CreateLoginLog(ProjectExtensions.ToRumLogTrigger(loginType), LoginSupport.LoginStage.Process, StepStatus.Start), false);
        var result = await new LoginService().ProcessLoginAsync(loginType, _account, _id, accessToken, terminatePreConnection);
        if (!result.Succeeded)
        {
            // OnFailed runs before the failure log is built. It may call Logout or open popups
            // before this method returns false.
            OnFailed(result, loginType, accessToken);
            
            ProjectExtensions.SendRumLog(RumLogData.CreateLoginLog(ProjectExtensions.ToRumLogTrigger(loginType), LoginSupport.LoginStage.Process, StepStatus.Failed)
                .AddText("Step", result.Last.ToString())
                .AddJsonToken("ErrorCode", (int)result.ErrorCode)
                .AddText("Message", result.Message)
                .AddExceptionDetail(result.Exception), false);

            return false;
        }
        
        ProjectExtensions.SendRumLogNow(RumLogData.CreateLoginLog(ProjectExtensions.ToRumLogTrigger(loginType), LoginSupport.LoginStage.Process, StepStatus.Succeeded), false);

        var rsp = result.Pk;

        // Relogins skip this notification. The call is not awaited, and it reports AUTO_LOGIN or
        // LOGIN according to the kind.
        if (loginType != LoginKind.relogin)
        {
            // NOTE: [중요]흐름에 영향이 가지 않기 위해 일단 실행시키고 넘어감
            ApiClient.AccountApi.LoginSuccess.LoginSuccessAsync(rsp.UserData.user_no, rsp.otp_login_session_key, Singleton2<UserAccount>.Instance.GetApiCountryCode(), 
                    loginType == LoginKind.auto_login ? "AUTO_LOGIN" : "LOGIN", false)
                .Forget();
        }
        
        // Marked Done before the follow-up requests, persistence and the Messenger publish.
        // LoginGuardedAsync sets Done again afterwards.
        CurState = ConnectionState.Done;

        // [백엔드 서버]세션키 저장
        SessionKey = rsp.login_session_key;
        
        NetworkHub.Sender.UpdateLoginOneSignal();
        NetworkHub.Sender.LoadProfileLabels();
        NetworkHub.Sender.SendServerTime();

        // [로컬 파일]자동로그인
        if (!string.IsNullOrWhiteSpace(rsp.auto_login_pw))
        {
            // Written only when the server returns a non-blank password, so an earlier saved
            // password otherwise survives.
            _savedPasswordAuto.Value = rsp.auto_login_pw;
        }

        // Account type and id are saved only for responses whose login_ty is login, and never on
        // the check-live site. Auto-logins already read them from storage.
        if ((!AppEnvironment.IsCheckLiveSite()) && (LoginKind.login == rsp.login_ty))
        {
            _savedAccountType.Value = (byte)rsp.login_acc_ty;
            _savedId.Value = _id;
        }

        // 유저 데이터
        Singleton2<UserAccount>.Instance.ApplyLoginResponse(rsp);

        // 준비 후에 대한 이벤트
        Messenger.Publish(new LoginMessageTypes.LoginResponseMessage(rsp));

        // The avatar list request is started and not awaited.
        Singleton2<MembershipService>.Instance.GetAvatarList(rsp.UserData.user_no, rsp.otp_login_session_key, string.Empty).Forget();

        if (rsp.is_enable_refer_friend_referee_reward) 
        {
            Singleton2<PopupManager3>.Instance.OpenReferAFriend(rsp.raf_reward_ticket_cnt);
        }

        // Sends the one-time session key on the current socket only if one exists.
        if (NetworkBridge.TryGetSocket(out var socket))
        {
            socket.SendPacket(new LobbyPacketIds.MgcReconnect()
            {
                otp_session_key = rsp.otp_login_session_key,
            }, false);
        }

        // Language is applied and the scene is switched only when coming from the Login scene. A
        // relogin in Main stays in place.
        if (SceneRouter.IsCurrentScene(AppScene.Login))
        {
            Singleton2<LocalizationManager>.Instance.ApplyLanguage(rsp.lang);
            SceneRouter.LoadScene(AppScene.Main);
        }

        // 연결 끊어졌을 때 재접속 활성화.
        _reconnectEnabled = true;
        
        return true;
    }

    private void OnFailed(RequestMessage result, LoginKind loginType, string accessToken)
    {
        // Returns early if the result actually succeeded.
        if (result.Succeeded)
            return;

        var localization = Singleton2<LocalizationManager>.Instance;
        var popups = Singleton2<PopupManager3>.Instance;

        switch (result.ErrorCode)
        {
            // Answering Yes repeats the same kind and token with terminatePreConnection true.
            case ErrorCode3.Login_MultiLogin:
                popups.ShowMessageBox(DialogButtons.YesNo, localization.Translate("title_notice_popup"), localization.Translate("msg_multi_login_1"),
                    localization.Translate("btn_confirm"), localization.Translate("btn_cancel"),
                    (returnCode, _) =>
                    {
                        if (returnCode == YesNoUnknown.Yes)
                        {
                            LoginOnceAsync(loginType, accessToken, true).Forget();
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                return;
            case ErrorCode3.GGPass_Integration:
                popups.ShowGGPassIntegration(new IntegrationViewModel(ContextHelper.GetServiceContainer(), result.Pk));
                return;
            case ErrorCode3.GGPass_SignUpProfile:
                popups.ShowGgpassSignUpProfile(new SignupViewModel(ContextHelper.GetServiceContainer(), result.Pk.pre_vdb_user_key));
                return;
            case ErrorCode3.GGPass_ResetNickname:
                popups.OpenGgPassNickNamePopup(new NicknameChangeView(ContextHelper.GetServiceContainer(), result.Pk.pre_vdb_user_key));
                return;
            case ErrorCode3.GGPass_ShowResetPassword:
                popups.ShowGgpassResetPassword(new LoginPasswordChangeViewModel(ContextHelper.GetServiceContainer(), result.Pk.UserData.nickname, result.Pk.pre_vdb_user_key, string.Empty));
                return;
            case ErrorCode3.Login_CommonFailed:
                ErrorPopups.ShowErrorCode(result.Pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, result.Pk.code);
                // Clearing the saved login makes the next AutoLoginAsync return at its saved-data
                // check.
                ClearSavedLogin();
                return;
            case ErrorCode3.Relogin_Blocked:
                // Logout runs before the popup is shown. Confirming the popup shuts the app down.
                Logout(true);
                popups.ShowMessageBox(DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate("msg_block_user"),
                    localization.Translate("btn_confirm"), string.Empty,
                    (returnCode, _) =>
                    {
                        if (returnCode == YesNoUnknown.Yes)
                        {
                            AppEnvironment.ShutdownSafely();
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                return;
            case ErrorCode3.Relogin_CommonFailed:
                Logout(true);
                ErrorPopups.ShowErrorCode(result.Pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, -1L, result.Pk.code);
                return;
            case ErrorCode3.Ls_NeedForcedUpdate:
                // Keeps the saved credentials while leaving the session.
                Logout(false);
                return;
            default:
                // Relogin failures show nothing here, because the relogin loop retries them. The
                // Yes retry always uses LoginKind.login, even after a failed auto_login, and No2
                // exits the app.
                if (loginType != LoginKind.relogin)
                {
                    popups.ShowMessageBox(DialogButtons.YesNo, localization.Translate("title_notice"), localization.Translate("msg_connection_failed"),
                        localization.Translate("btn_confirm"), localization.Translate("btn_exit"),
                        (returnCode, _) =>
                        {
                            if (returnCode == YesNoUnknown.Yes)
                            {
                                ResumeLoginWithToken(accessToken, false).Forget();
                            }
                            if (YesNoUnknown.No2 == returnCode)
                            {
                                AppEnvironment.ShutdownSafely();
                            }
                        },
                        MethodBase.GetCurrentMethod().ReflectedType.Name + "." + MethodBase.GetCurrentMethod().Name,
                        SizeCategory.Small, PopupCode.Common);
                }
                return;
        }
    }

    private void ClearSavedLogin()
    {
        // Empty strings and 0 both fail AutoLoginAsync's checks, the same as null does.
        _savedAccountType.Value = 0;
        _savedId.Value = string.Empty;
        _savedPasswordAuto.Value = string.Empty;
    }

    public async UniTask VerifyMfaAsync(string password, Action<ApiClient.AccountApi.LoginApi.LoginResponse> onEmptyMfa, string mfaCode = "", string msg = "")
    {
        var retryMessage = string.Concat(MethodBase.GetCurrentMethod().ReflectedType.Name, ".",
            MethodBase.GetCurrentMethod().Name);
        Singleton2<PopupManager3>.Instance.ShowLoading(true, true, retryMessage, false, 11f);
        
        // Uses the _id set by WithAccount. mfaCode is empty for the first try and filled with the
        // PIN on the follow-up call.
        var result = await ApiClient.AccountApi.LoginApi.LoginAsync(_id, password, mfaCode, false);
        if (!result.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
        }
        else
        {
            var resp = result.Resp;
            switch (resp.result)
            {
                case 0:
                    // Calls LoginGuardedAsync directly rather than LoginOnceAsync, so the loading
                    // popup already shown is not shown or hidden twice.
                    await LoginGuardedAsync(LoginKind.login, resp.accessToken, false);
                    break;
                case 1: // MFA 발생 시 PIN번호 입력
                    // Hands the response to the caller for PIN entry. A null callback is skipped.
                    onEmptyMfa?.Invoke(resp);
                    break;
                case 2:
                    // Builds a stand-alone login packet that carries only the user key and the
                    // popup codes for the integration view. popup2 values not matched below show
                    // nothing.
                    if (resp.popup1 == 1 || resp.popup2 == 11 || resp.popup2 == 12 || resp.popup2 == 13) 
                    {
                        Singleton2<PopupManager3>.Instance.ShowGGPassIntegration(new IntegrationViewModel(ContextHelper.GetServiceContainer(), new ProfileMessages.P_CONN_Login_V2_RES()
                        {
                            err_cd = ErrorCode2.no_error_value_1,
                            UserData = new PokerPackets2.P_User_Data(),
                            pre_vdb_user_key = resp.pre_vdb_user_key,
                            popup1 = resp.popup1,
                            popup2 = resp.popup2
                        }));
                    } 
                    else if (resp.popup2 == 2)  // 닉네임 변경
                    {
                        Singleton2<PopupManager3>.Instance.OpenGgPassNickNamePopup(new NicknameChangeView(ContextHelper.GetServiceContainer(), resp.pre_vdb_user_key));
                    }
                    else if (resp.popup2 == 3)
                    {
                        Singleton2<PopupManager3>.Instance.ShowGgpassResetPassword(new LoginPasswordChangeViewModel(ContextHelper.GetServiceContainer(), string.Empty, resp.pre_vdb_user_key, string.Empty)); // 비밀번호 리셋 팝업
                    }
                    break;
                default: // 기타 에러처리
                    // Any other result code goes to the shared error handler.
                    ErrorPopups.TryHandleErrorCode(resp.result, resp.code, resp.accessToken, resp.description, msg);
                    break;
            }
        }

        // Reached on every branch once the awaits finish, which hides the loading popup shown at
        // the start.
        Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
    }

    public override void Reset()
    {
        base.Reset();
        // After disposal no ConnectMessage or LoginResponse reaches this instance, so no new
        // relogin watches start.
        _socketSubscriber.Dispose();
        if (AppEnvironment.IsMainProcess() || AppEnvironment.IsTestProcess())
        {
            NetworkBridge.Cancel();
        }
    }
}

/// <summary>
/// Forwards app pause and resume, login responses and the ThirdWalletProvider message to one
/// kill-handling object held in _securityLifeCycle. Until PrepareKill first runs, _isInit is false
/// and every forwarding method returns without acting. PrepareKill picks a KillReadyTracker in a
/// game process and a LokiKillSwitch otherwise, then calls its PrepareKill. Reset disposes both
/// message subscribers.
/// </summary>
public class AppLifecycle : Singleton2<AppLifecycle>
{
    private MessageSubscriber _appSubscriber;
    public override void Reset()
    {
        base.Reset();
        _appSubscriber.Dispose();
        _loginSubscriber.Dispose();
    }

    private MessageSubscriber _loginSubscriber;
    private bool _isInit;

    /// <summary>
    /// Set at construction, so IsKillReady and IsKillNotified, which skip the _isInit check, read
    /// this tracker until PrepareKill replaces it.
    /// </summary>
    private IConnectionKillable _securityLifeCycle = new KillReadyTracker();

    public AppLifecycle()
    {
        _appSubscriber = new MessageSubscriber(AppEnvironment.Messenger);
        _appSubscriber.Subscribe<WalletProviders.ThirdWalletProvider>(OnAppDestroyed);
        _loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
        _loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnLoginResponse);
    }

    public void OnLoginResponse(LoginMessageTypes.LoginResponseMessage e)
    {
        if (!_isInit)
        {
            return;
        }
        _securityLifeCycle?.OnLoginResponse(e.LoginResponse);
    }

    private void OnAppDestroyed(WalletProviders.ThirdWalletProvider e)
    {
        if (!_isInit)
        {
            return;
        }
        _securityLifeCycle?.Dispose();
    }

    public bool IsKillReady => _securityLifeCycle != null && _securityLifeCycle.IsKillReady;
    public bool IsKillNotified => _securityLifeCycle != null && _securityLifeCycle.IsKillNotified;
    public void PrepareKill()
    {
        // A second call returns here, so the handler is chosen and prepared only once.
        if (_isInit)
        {
            return;
        }

        _isInit = true;
        if (AppEnvironment.IsGameProcess())
        {
            _securityLifeCycle = new KillReadyTracker();
        }
        else
        {
            _securityLifeCycle = new LokiKillSwitch();
        }
        _securityLifeCycle.PrepareKill();
    }


    public void ReleaseKill()
    {
        if (!_isInit)
        {
            return;
        }
        _securityLifeCycle?.ReleaseKill();
    }

    public void OnAppResume()
    {
        if (!_isInit)
        {
            return;
        }
        // Resuming does the same as ReleaseKill.
        _securityLifeCycle?.ReleaseKill();
    }

    public void Kill()
    {
        if (!_isInit)
        {
            return;
        }
        _securityLifeCycle?.Kill();
    }

    public void OnAppPause()
    {
        if (!_isInit)
        {
            return;
        }
        // Pausing does the same as Kill.
        _securityLifeCycle?.Kill();
    }
}

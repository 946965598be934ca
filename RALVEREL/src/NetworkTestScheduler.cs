/*
 * Singleton that runs a periodic network probe: it fetches a test URL, runs API URL tests against
 * it, then runs the socket test loop, and logs any exception to RUM. TryRunWhenIdle,
 * TryRunSpecialTest and SetProgress each return early when not activated or inside the game
 * process. Otherwise they start the socket clients and launch Test only when no run is active, the
 * scheduler is not paused, a particular scene is current, and the cooldown allows it. The cooldown
 * is restarted right before each launch, so further calls within that window do nothing. SetLevel
 * shuts the socket clients down.
 */
using System;
using Cysharp.Threading.Tasks;
using RALVEREL;
using RALVEREL.Rum;
using UnityEngine;
using static NetworkDefinitions;

public class NetworkTestScheduler : Singleton2<NetworkTestScheduler>, IProgressReceiver, IValidatable, IVolumeSetter, IToggleable
{
    /// <summary>
    /// Milliseconds, for UniTask.Delay.
    /// </summary>
    private const int    StartDelay   = 3 * 1000;
    private const int    WaitCoolTime = 60 * 1000;
    /// <summary>
    /// Floor for CoolTimeSec; the default is four times this, which is 1200 seconds.
    /// </summary>
    private const float  MinCoolTimeSec = 300.0f;

    
    private readonly ApiTestRunner        _apiTester    = new ApiTestRunner();
    private readonly SocketConnector      _socketTester = new SocketConnector();
    
    private          bool                 _paused;
    private          bool                 _onRunning;
    private          long                 _testCount;
    private          Coroutine            _coroutine;
    private          CooldownTimer        _coolTimer;
    private          float                _coolTimeSec = 4 * MinCoolTimeSec;

    public bool       Activated               { get; set; }
    public bool       IsRunning               => _coroutine != null;
    public float      CoolTimeSec             
    { 
        get => _coolTimeSec;
        set
        {
            // For example, 60 becomes 300. Marking the timer expired lets the next eligible call
            // run at once.
            _coolTimeSec = Mathf.Max(value, MinCoolTimeSec);
            _coolTimer.SetDuration(_coolTimeSec);
            _coolTimer.SetExpired();
        }
    }

    
    public NetworkTestScheduler()
    {
        // The field initializer has already set _coolTimeSec to 1200, so the timer starts with
        // that duration.
        _coolTimer = new CooldownTimer(CoolTimeSec, true, true);
        _coolTimer.SetExpired();
    }
    
    public void ConfigureSocketTest(int valueA, int valueB, int valueC, bool enabled, int valueD)
    {
        _socketTester.ConfigureAll(valueA, valueB, valueC, enabled, valueD);
    }
    
    public bool IsActivated()
    {
        return Activated;
    }
    
    public void SetCoolTimeMinimum(float coolTimeSec)
    {
        // This floor is 924 rather than MinCoolTimeSec, so 300 becomes 924.
        _coolTimeSec = Mathf.Max(coolTimeSec, 924f);
        _coolTimer.SetDuration(_coolTimeSec);
        _coolTimer.SetExpired();
    }
    
    private async UniTaskVoid Test()
    {
        // The flag is set before the first await, which blocks a second overlapping run.
        if (_onRunning) return;
        _onRunning = true;

        try
        {
            // Only the first run waits the three-second start delay.
            if (_testCount == 0)
            {
                await UniTask.Delay(StartDelay, false);
            }
            var testUrl = await Singleton2<MembershipService>.Instance.GetRumTestUrl();

            // The count goes up only after the URL is obtained, so a failed fetch leaves the next
            // run with the start delay again.
            _testCount++;
            await _apiTester.StartUrlTestsAsync(testUrl);
            await _socketTester.RunLoopAsync();
        }
        catch (Exception e)
        {
            // Exceptions are logged and not rethrown, because the task is started with Forget.
            ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkChannel.RUM, NetworkEvent.Notified, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    
        // Reached after both success and a logged exception, which lets later calls run again.
        _onRunning = false;
    }
    
    public void TryRunWhenIdle(float elapsedTime)
    {
        if (!IsActivated() || AppEnvironment.IsGameProcess()) return;
        
        _socketTester.StartAll();
        
        // This path checks IsReadyIfEnabled, while the other two entry points check IsExpired.
        if (!_onRunning && !_paused && SceneRouter.IsCurrentScene(AppScene.Empty) && _coolTimer.IsReadyIfEnabled())
        {
            _coolTimer.RestartNow();
            Test().Forget();   
        }
    }
    
    public void SetPausedFlag(bool pause)
    {
        _paused = pause;
    }
    
    /// <summary>
    /// Stores the argument into _paused, just as SetPausedFlag does, so passing true blocks runs.
    /// </summary>
    public void SetEnabled(bool pause)
    {
        _paused = pause;
    }
    
    public void TryRunSpecialTest(float elapsedTime)
    {
        if (!IsActivated() || AppEnvironment.IsGameProcess()) return;
        _socketTester.StartAll();
        
        if (!_onRunning && !_paused && SceneRouter.IsCurrentScene(AppScene.Toast) && _coolTimer.IsExpired())
        {
            _coolTimer.RestartNow();
            Test().Forget();
        }
    }

    public void SetLevel(float elapsedTime)
    {
        if (!Activated || AppEnvironment.IsGameProcess()) return;
        // Only stops the socket clients; _paused and the cooldown are left unchanged.
        _socketTester.ShutdownClients();
    }

    public void SetProgress(float elapsedTime)
    {
        if (!Activated || AppEnvironment.IsGameProcess()) return;
        _socketTester.StartAll();

        if (!_onRunning && !_paused && SceneRouter.IsCurrentScene(AppScene.Main) && _coolTimer.IsExpired())
        {
            _coolTimer.RestartNow();
            Test().Forget();   
        }
    }
}

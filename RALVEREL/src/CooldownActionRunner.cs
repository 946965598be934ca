using System;
using System.Threading.Tasks;

/// <summary>
/// Runs only the most recently scheduled action, once the cooldown has passed with no newer
/// schedule call; each call restarts the wait.
/// </summary>
public class CooldownActionRunner {
    /// <summary>
    /// 대기 시간 Default(초)
    /// </summary>
    private const float DefaultCoolTimeSecs = 0.1f;

    /// <summary>
    /// 대기 체크 간격(ms)
    /// </summary>
    private const int DetWaitDuration = 30;

    /// <summary>
    /// awaiting 상태 체크
    /// </summary>
    private bool _onAwating;

    /// <summary>
    /// DelayedExecutor 실행한 결과 Action
    /// </summary>
    private Action _registeredAction;

    /// <summary>
    /// Use 소비할 때마다 mark time update
    /// </summary>
    private CooldownTimer _dateTimer;

    /// <summary>
    /// DelayedExecutor 생성자
    /// -외부 지연 시간 수신
    /// </summary>
    public CooldownActionRunner(float coolTimeSecs = DefaultCoolTimeSecs)
    {
        // Zero or negative cooldowns fall back to the default, so the wait loop always has a
        // positive window.
        if (coolTimeSecs <= 0f)
        {
            coolTimeSecs = DefaultCoolTimeSecs;
        }

        _dateTimer = new CooldownTimer(coolTimeSecs, true, true);
        // Starts expired so a fresh runner is not holding a pending wait.
        _dateTimer.SetExpired();
        _onAwating = false;
    }
    
    /// <summary>
    /// 틱 Task
    /// - 타이머가 만료될 때 까지 대기하고 끝낸다
    /// </summary>
    /// <returns></returns>
    private async Task WaitCooldownAsync()
    {
        // Polls every 30 ms rather than awaiting once, because ScheduleAction can restart the
        // timer while this loop is waiting.
        while (_dateTimer.IsExpired() == false) //셋팅 된 딜레이 시간보다 부족
        {
            await Task.Delay(DetWaitDuration);
        }

        _dateTimer.RestartNow();
    }
    

    /// <summary>
    /// Action 지연 실행
    /// - 사용 할 때마다 Timer Update. 
    /// </summary>
    /// <param name="action">대기 후 실행할 Action</param>
    public void ScheduleAction(Action action)
    {
        // A newer action replaces the pending one; only the last action scheduled within the
        // window runs.
        _registeredAction = action;
        _dateTimer.RestartNow();

        // Only one wait loop runs at a time; later calls just extend the timer and swap the
        // action.
        if (_onAwating == false)
        {
            ExecuteAfterWaitAsync();
        }
    }

    /// <summary>
    /// 대기 후 등록된 Action 실행
    /// </summary>
    private async void ExecuteAfterWaitAsync()
    {
        _onAwating = true;

        await WaitCooldownAsync();

        // Reads the field after the wait, so a cancel during the wait leaves null and nothing
        // runs.
        TryInvokeAction(_registeredAction);
        _onAwating = false;
    }

    /// <summary>
    /// Action 실행, 예외 발생 시 로그 출력
    /// </summary>
    private bool TryInvokeAction(Action action)
    {
        try
        {
            action?.Invoke();
            return true;
        }
        catch (Exception exception)
        {
            // Exceptions are logged and swallowed so that _onAwating is still reset afterwards.
            Logger.LogException("AwaitExecutorAfter", exception);
            return false;
        }
    }
    
    /// <summary>
    /// 등록된 Action 취소
    /// </summary>
    public void CancelScheduledAction()
    {
        _registeredAction = null;
        // Expiring the timer ends any running wait on its next poll, which then invokes the null
        // action.
        _dateTimer.SetExpired();
    }
}

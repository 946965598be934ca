/*
 * Runs an action at once when idle, and otherwise holds only the most recently requested action
 * until a cooldown has passed. Execute keeps _onAwating set for its whole run, so RunOrQueueAction
 * can tell whether to start a new run or just replace _registeredAction. The run drains pending
 * actions one at a time, waiting on the shared _dateTimer after each one that succeeds, and clears
 * the flag when nothing is left.
 */
using System.Threading.Tasks;
using UnityEngine;
using RALVEREL;

/// <summary>
/// 대기를 기다렸다가 action을 수행한다
/// </summary>
public class CoolTimeExecutor
{
    private const float DefaultCoolTimeSecs = 0.1f;
    private const int DetWaitDuration = 30;
    private bool _onAwating = false;
    private System.Action _registeredAction = null;
    private CooldownTimer _dateTimer;

    /// <summary>
    /// 예약
    /// </summary>
    public void RunOrQueueAction(System.Action action)
    {
        // While a run is active, a newer request overwrites any earlier pending one and restarts
        // the timer that UpdateCoolTime is polling.
        if (_onAwating)
        {
            _registeredAction = action;
            _dateTimer.RestartNow();
        }
        else
        {
            Execute(action);
        }
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public void ClearRegisteredAction()
    {
        _registeredAction = null;
        // Expiring the timer lets a polling UpdateCoolTime finish at its next 30 ms check; with
        // nothing registered, the run then ends and clears _onAwating.
        _dateTimer.SetExpired();
    }

    /// <summary>
    /// This is async void, so the caller does not wait for it. An action that throws skips the
    /// cooldown, so the next pending action runs at once.
    /// </summary>
    private async void Execute(System.Action action)
    {
        _onAwating = true;

        if (Do(action))
        {
            await UpdateCoolTime();
        }

        while (_registeredAction != null)
        {
            action = _registeredAction;
            _registeredAction = null;

            if (Do(action))
            {
                await UpdateCoolTime();
            }
        }

        _onAwating = false;
    }

    private async Task UpdateCoolTime()
    {
        _dateTimer.RestartNow();
        // Polls every DetWaitDuration milliseconds instead of awaiting a fixed span, so a
        // RestartNow or SetExpired from another call takes effect at the next check.
        while (!_dateTimer.IsExpired())
        {
            await Task.Delay(DetWaitDuration);
        }

        _dateTimer.RestartNow();
    }

    private bool Do(System.Action action)
    {
        try
        {
            // A null action counts as success and still leads to a cooldown.
            if (action != null)
                action();
            return true;
        }
        catch (System.Exception ex)
        {
            Logger.LogException("AwaitExecutor", ex);
            return false;
        }
    }

    /// <summary>
    /// 생성자
    /// </summary>
    /// <param name="coolTimeSecs">액션 대기 시간</param>
    public CoolTimeExecutor(float coolTimeSecs = DefaultCoolTimeSecs)
    {
        // Zero or negative values fall back to DefaultCoolTimeSecs (0.1 s).
        if (coolTimeSecs <= 0)
            coolTimeSecs = DefaultCoolTimeSecs;

        _dateTimer = new CooldownTimer(coolTimeSecs, true, true);
        _dateTimer.SetExpired();
        _onAwating = false;
    }
}

/*
 * Drives a seat's extra-time countdown as a small state machine: none, ready, view, play and end.
 * Initialize sets the start, end and view moments. SetSpeed is called repeatedly; it refreshes the
 * display texts at most once per cooldown and advances the state once each moment passes. Press
 * only marks the button and notifies the server, and the actual switch to play happens in SetSpeed
 * at StartTime. The constructor registers with LifeCycleBridge and UnsubscribeAll unregisters, so
 * the two must stay paired.
 */
using System;
using System.Globalization;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using RALVEREL;

public class TurnTimerPresenter : PanelViewModel, ISpeedSetter, IValidatable
{
    /// <summary>
    /// Splits seconds for the HUD text: 75 seconds gives 1 minute and 15 seconds.
    /// </summary>
    private const long SecPerMin = 60;

    public readonly ObsProperty<bool> IsEnabled = new ObsProperty<bool>();
    public readonly ObsProperty<DateTime> ViewTime = new ObsProperty<DateTime>(DateTime.MinValue);
    public readonly ObsProperty<DateTime> StartTime = new ObsProperty<DateTime>(DateTime.MinValue);
    public readonly ObsProperty<DateTime> EndTime = new ObsProperty<DateTime>(DateTime.MinValue);
    public readonly ObsProperty<TimerState> CurrentState = new ObsProperty<TimerState>(TimerState.none);
    public readonly ObsProperty<bool> MustUse = new ObsProperty<bool>();
    public readonly ObsProperty<byte> RemainTime = new ObsProperty<byte>();
    public readonly ObsProperty<string> DisplayText = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> HUDDisplayTime = new ObsProperty<string>(string.Empty);

    private SeatInfo _seatViewModel;
    private bool _isRun;

    public bool IsRun
    {
        get { return _isRun; }
        set { Set(ref _isRun, value); }
    }

    private ButtonState _currentButtonState;
    public readonly SimpleCommand HideEndCommand;
    public readonly SimpleCommand PressCommand;
    public readonly InteractionRequest RefreshRequest;

    public ushort UsedSecs
    {
        get
        {
            // Counts only while playing and after StartTime; elapsed seconds are truncated, so 2.7
            // s reads as 2.
            if (CurrentState.Value != TimerState.play || DateTime.Now <= StartTime.Value)
            {
                return 0;
            }

            return (ushort)((DateTime.Now - StartTime.Value).TotalMilliseconds / 1000);
        }
    }

    /// <summary>
    /// Throttles the UpdateTime calls made at the top of SetSpeed.
    /// </summary>
    private CooldownTimer _dateTimer = new CooldownTimer(0.2f, true, true);

    public TurnTimerPresenter(HoldemTableViewModel tableViewModel, Loxodon.Framework.Services.IServiceContainer container)
        : base(container, tableViewModel.GCKey)
    {
        RefreshRequest = new InteractionRequest(this);
        HideEndCommand = new SimpleCommand(HideEnd, false);
        PressCommand = new SimpleCommand(Press, false);
        LifeCycleBridge.Register(this);
    }

    public ButtonState CurrentButtonState
    {
        get { return _currentButtonState; }
        set { Set(ref _currentButtonState, value, "CurrentButtonState"); }
    }

    public enum ButtonState
    {
        Hide,
        Normal,
        Pressed,
    }

    public enum TimerState
    {
        none,
        ready,
        view,
        play,
        end,
    }

    public ButtonState ReadButtonState()
    {
        return _currentButtonState;
    }

    public void SetRunning(bool value)
    {
        Set(ref _isRun, value, "InGame/popup_instantiate_layer_Splash_information");
    }

    public void SetRunFlag(bool value)
    {
        Set(ref _isRun, value, "store_controller is null");
    }

    public void SetButtonState(ButtonState value)
    {
        Set(ref _currentButtonState, value, "<color=#6DD73C>");
    }

    public void ApplyButtonState(ButtonState value)
    {
        Set(ref _currentButtonState, value, "InGame/popup_instantiate_layer_ProfilePopup_Me");
    }

    public void SetButtonStateRaw(ButtonState value)
    {
        Set(ref _currentButtonState, value, ".rf");
    }

    private void HideEnd()
    {
        IsRun = false;
        CurrentState.Value = TimerState.end;
        CurrentButtonState = ButtonState.Hide;
    }

    private void Press()
    {
        CurrentButtonState = ButtonState.Pressed;
        // The state does not change here; SetSpeed checks for Pressed when StartTime arrives.
        NetworkHub.Sender.SelectTimeBank(GCKey);
    }

    /// <summary>
    /// The delta is not used. The text refresh runs before the IsRun check, so the display keeps
    /// updating after the timer stops.
    /// </summary>
    public void SetSpeed(float delta)
    {
        if (_dateTimer.IsExpired())
        {
            _dateTimer.RestartNow();

            UpdateTime();
        }

        if (!IsRun)
        {
            return;
        }
        
        if (TimerState.ready == CurrentState.Value)
        {
            if (ViewTime.Value <= DateTime.Now)
            {
                // When MustUse is set the button starts as Pressed, so the bank starts at
                // StartTime without a press.
                CurrentButtonState = MustUse.Value ? ButtonState.Pressed : ButtonState.Normal;
                UpdateTime();

                CurrentState.Value = TimerState.view;
            }
        }
        else if (TimerState.view == CurrentState.Value)
        {
            if (StartTime.Value <= DateTime.Now)
            {
                // Both a positive RemainTime and a pressed button are needed; otherwise the timer
                // ends, so a RemainTime of 0 never enters play.
                if (0 < RemainTime.Value && ButtonState.Pressed == CurrentButtonState)
                {
                    CurrentState.Value = TimerState.play;
                    NetworkHub.Sender.StartTimeBank(GCKey);

                    if (_seatViewModel != null)
                    {
                        // The seat's timer is given the bank's seconds as both total and remaining
                        // before it is handed to SetTimer.
                        PokerPackets._s_timer r = _seatViewModel.Timer;
                        r.total_secs = RemainTime.Value;
                        r.remain_secs = RemainTime.Value;
                        // The seat timer's end is EndTime, which already includes RemainTime; with
                        // EndTime at 12:00:30 it is 12:00:30 as Unix seconds.
                        r.sv_time_end = TimeHelpers.ToUnixSeconds(EndTime.Value, true);
                        _seatViewModel.SetTimer(ActionTimerType.turn_time_bank, r);
                        RefreshRequest?.Raise();
                    }
                }
                else
                {
                    CurrentState.Value = TimerState.end;
                }
            }
        }
        else if (TimerState.play == CurrentState.Value)
        {
            // The text is refreshed before the end check, so the final countdown value is written
            // first.
            UpdateTime();

            if (EndTime.Value < DateTime.Now)
            {
                CurrentState.Value = TimerState.end;
            }
        }
    }

    private void UpdateTime()
    {
        // A disabled timer shows "-" in every state.
        if (!IsEnabled.Value)
        {
            DisplayText.Value = "-";
            HUDDisplayTime.Value = "-";
            return;
        }

        switch (CurrentState.Value)
        {
            case TimerState.none:
            case TimerState.ready:
            case TimerState.view:
            {
                DisplayText.Value = string.Format("+{0}", RemainTime.Value);
                // Example: a RemainTime of 75 gives "+75" and "01 : 15".
                HUDDisplayTime.Value = string.Format("{0:D2} : {1:D2}", RemainTime.Value / SecPerMin, RemainTime.Value % SecPerMin);
            }
            break;

            case TimerState.play:
            {
                // Adding 999 ms rounds partial seconds up: 4.2 s left gives 5.199, which shows as
                // 5.
                var endTimeWithMs = EndTime.Value.AddMilliseconds(999);
                var remainSecs = endTimeWithMs <= DateTime.Now ? 0 : (long)(endTimeWithMs - DateTime.Now).TotalSeconds;

                DisplayText.Value = Convert.ToString(remainSecs, CultureInfo.InvariantCulture);
                HUDDisplayTime.Value = string.Format("{0:D2} : {1:D2}", remainSecs / SecPerMin, remainSecs % SecPerMin);
            }
            break;

            // The end state leaves the texts as last written.
            case TimerState.end:
                break;
        }
    }

    public ushort CalcScoreDelta()
    {
        if (TimerState.end != CurrentState.Value || DateTime.Now <= StartTime.Value)
        {
            return 0;
        }

        // Example: 2200 ms after StartTime gives 20. The ushort cast wraps once elapsed time
        // passes about 7209 seconds.
        return (ushort)((long)(DateTime.Now - StartTime.Value).TotalMilliseconds / 110L);
    }

    public void Initialize(SeatInfo seat, bool bMeseats, bool bMust, byte seatremainsecond, PokerPackets._s_timer s_timer, bool bResuming)
    {
        _seatViewModel = seat;

        IsRun = true;
        MustUse.Value = bMust;
        RemainTime.Value = seatremainsecond;

        if (!bResuming)
        {
            if (s_timer != null)
            {
                // With a server timer, StartTime is the seat's remaining turn away. Example: 15 s
                // remaining and 30 bank seconds give a start at now+15 and an end at now+45.
                var remainSecs = TimeHelpers.GetRemainingSeconds(s_timer);

                CurrentState.Value = TimerState.ready;
                StartTime.Value = DateTime.Now.AddSeconds(remainSecs);
                EndTime.Value = StartTime.Value.AddSeconds(seatremainsecond);

                // The own seat sees the timer at once. Others see it halfway through the turn:
                // with total_secs 20 and 15 s remaining, ViewTime is now+5.
                ViewTime.Value = bMeseats ? DateTime.Now : DateTime.Now.AddSeconds(remainSecs) - TimeSpan.FromMilliseconds(s_timer.total_secs * 1000 / 2);
            }
            else
            {
                // With no server timer, the bank is due immediately.
                CurrentState.Value = TimerState.ready;
                StartTime.Value = DateTime.Now;
                EndTime.Value = StartTime.Value.AddSeconds(seatremainsecond);
                ViewTime.Value = DateTime.Now;
            }
        }
        else
        {
            // When resuming, the text is refreshed under the previous state, then play restarts
            // with the full seatremainsecond counted from now.
            UpdateTime();
            CurrentState.Value = TimerState.play;
            ViewTime.Value = DateTime.MinValue;
            StartTime.Value = DateTime.Now;
            EndTime.Value = StartTime.Value.AddSeconds(seatremainsecond);
        }
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        // Removed after the base cleanup, matching the Register call in the constructor.
        LifeCycleBridge.Unregister(this);
    }

    public bool Validate()
    {
        // Validate, IsNotDisposed and IsLive all return the opposite of CheckDisposed.
        return !_disposed;
    }

    public bool IsNotDisposed()
    {
        return !_disposed;
    }

    public bool CheckDisposed()
    {
        bool expected = true;
        return _disposed == expected;
    }

    public bool IsLive()
    {
        return !_disposed;
    }
}

/*
 * Time-of-day picker built from two wheels, hours 0–23 and minutes 0–59. The wheels' selected
 * indexes are the source of truth. When a wheel changes outside a programmatic update, or when a
 * setter finishes, the time is rebuilt from those indexes and ValueChange listeners may be
 * notified. Awake fills both wheels, subscribes to their changes and takes the initial time from
 * the default selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WheelTimePicker : MonoBehaviour, ITimeHolder
{
    private Action ValueChange;

    private TimeSpan _time;

    public InfiniWheel hour;
    public InfiniWheel minute;

    /// <summary>
    /// While this is true, wheel callbacks are ignored and DispatchValueChange sends nothing.
    /// </summary>
    private bool updatingPicker = false;
    void OnWheelValueChanged(int index, Text label)
    {
        if (!updatingPicker)
        {
            RegenerateTime();
        }
    }

    public TimeSpan time
    {
        get
        {
            return _time;
        }
        // The flag is held during both Select calls, so a new hour is never paired with the old
        // minute. It is cleared before the rebuild so listeners are notified. Seconds are dropped,
        // so 09:30:45 becomes 09:30:00.
        set
        {
            updatingPicker = true;
            _time = value;

            hour.Select(_time.Hours);
            minute.Select(_time.Minutes);

            updatingPicker = false;
            RegenerateTime();
        }
    }

    public TimeSpan GetTimeValue()
    {
        return _time;
    }

    /// <summary>
    /// The rebuild runs while the flag is still set, so _time ends at hh:mm:01 and no one is
    /// notified.
    /// </summary>
    public void SetTimeQuiet(TimeSpan value)
    {
        updatingPicker = true;
        _time = value;
        hour.Select(_time.Hours);
        minute.Select(_time.Minutes);
        RegenerateTimeWithSecond();
        updatingPicker = false;
    }

    public void SetTimeNotify(TimeSpan value)
    {
        updatingPicker = true;
        _time = value;
        hour.Select(_time.Hours);
        minute.Select(_time.Minutes);
        updatingPicker = false;
        RegenerateTimeWithSecond();
    }

    /// <summary>
    /// The flag is never set here, so any change event the wheels raise during Select is handled as
    /// a user change.
    /// </summary>
    public void SetTimeAndSelect(TimeSpan value)
    {
        updatingPicker = false;
        _time = value;
        hour.Select(_time.Hours);
        minute.Select(_time.Minutes);
        updatingPicker = false;
        RegenerateTimeWithSecond();
    }

    public TimeSpan GetSelectedTime()
    {
        return _time;
    }

    public TimeSpan GetCurrentTime()
    {
        return _time;
    }

    public TimeSpan GetPickedTime()
    {
        return _time;
    }

    public TimeSpan GetTimeSnapshot()
    {
        return _time;
    }

    public void RemoveValueChange(Action handler)
    {
        ValueChange -= handler;
    }

    public void RemoveValueChangeListener(Action handler)
    {
        ValueChange -= handler;
    }

    /// <summary>
    /// Shares the ValueChange delegate that the two Remove methods also edit.
    /// </summary>
    public event Action ValueChanged
    {
        add { ValueChange += value; }
        remove { ValueChange -= value; }
    }

    void Awake()
    {
        hour.OnValChange += OnWheelValueChanged;
        minute.OnValChange += OnWheelValueChanged;

        string[] hours = new string[24];
        string[] minutes = new string[60];

        for (int i = 0; i < 24; i++)
        {
            hours[i] = i.ToString("D2");
        }

        for (int i = 0; i < 60; i++)
        {
            if (i < 10)
                minutes[i] = "0" + i.ToString();
            else
                minutes[i] = i.ToString();
        }
        hour.Init(hours);
        minute.Init(minutes);

        RegenerateTime();
    }

    void RegenerateTime()
    {
        // Each index equals its value because Awake filled the entries in order from 0.
        int hour = this.hour.SelectedItem;
        int minute = this.minute.SelectedItem;

        _time = new TimeSpan(hour, minute, 0);

        DispatchValueChange();
    }

    void DispatchValueChange()
    {
        if (!updatingPicker)
        {
            if (ValueChange != null)
                ValueChange();
        }
    }

    private void RegenerateTimeWithSecond()
    {
        int hour = this.hour.SelectedItem;
        int minute = this.minute.SelectedItem;

        // Differs from RegenerateTime only in the second: wheels at 7 and 5 give 07:05:01.
        _time = new TimeSpan(hour, minute, 1);

        DispatchValueChange();
    }
}

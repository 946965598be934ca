/*
 * Holds a pending value of T and applies it through a callback unless a comparer reports it as
 * already current. The comparer is always called without a null check, so it must be supplied,
 * while a null callback is skipped. ResetWithValue stamps the current time.
 * SetReservedValueWithoutSideEffect does not restamp, so it applies the value at once only after
 * _thresholdSec have passed since that stamp, and otherwise sets IsReserved. The Release methods
 * clear the flag, the Reserve methods set it, and both kinds apply the value only when the
 * comparer returns false.
 */
using System;
public class ReservedValue<T>
{
    public bool IsReserved = false;
    T _reservedValue;
    DateTime _markedDateTime;
    /// <summary>
    /// Returns true when the value already matches the current state, so applying it can be
    /// skipped.
    /// </summary>
    Func<T, bool> IsEqual;
    Action<T> _onApply;
    float _thresholdSec;

    public ReservedValue(T reservedValue, DateTime markedDateTime, Action<T> onApply, Func<T, bool> comparer, float thresholdSec)
    {
        _reservedValue = reservedValue;
        _markedDateTime = markedDateTime;
        _onApply = onApply;
        IsEqual = comparer;
        _thresholdSec = thresholdSec;
    }

    public void ReleaseAndApply()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = false;
            return;
        }

        IsReserved = false;
        _onApply?.Invoke(_reservedValue);
    }

    public void ResetWithValue(T reservedValue)
    {
        _reservedValue = reservedValue;
        IsReserved = false;
        // Restarts the time window; every time check measures from this stamp.
        _markedDateTime = DateTime.Now;
    }

    public bool IsReadyToApply()
    {
        // Strict comparison: with a 2-second threshold stamped at t=0, the check is false at
        // exactly t=2 and true just after.
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public void ReleaseOnMatch()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = false;
            return;
        }

        IsReserved = false;
        _onApply?.Invoke(_reservedValue);
    }

    public void SetReservedValueWithoutSideEffect(T reservedValue)
    {
        _reservedValue = reservedValue;

        // Even when the comparer matches, the new value is stored before returning, so a later
        // Release sees it.
        if (IsEqual(reservedValue))
        {
            IsReserved = false;
            return;
        }

        // Example: threshold 2s, reset at t=0, set at t=1, which marks the value reserved; set
        // again at t=3, which applies it immediately.
        if (IsReadyToApply())
        {
            IsReserved = false;
            _onApply?.Invoke(reservedValue);
            return;
        }

        IsReserved = true;
    }

    public void ReleaseIfMatched()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = false;
            return;
        }

        IsReserved = false;
        _onApply?.Invoke(_reservedValue);
    }

    public void ReleaseAndNotify()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = false;
            return;
        }

        IsReserved = false;
        _onApply?.Invoke(_reservedValue);
    }

    public void ReserveAndApply()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = true;
            return;
        }

        IsReserved = true;
        _onApply?.Invoke(_reservedValue);
    }

    public void ReserveOnApply()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = true;
            return;
        }

        IsReserved = true;
        _onApply?.Invoke(_reservedValue);
    }

    public void ReserveUnconditionally()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = true;
            return;
        }

        IsReserved = true;
        _onApply?.Invoke(_reservedValue);
    }

    public void ClearOnMatchApply()
    {
        if (IsEqual(_reservedValue))
        {
            IsReserved = false;
            return;
        }

        // Unlike the Release methods, a mismatch leaves the flag set after applying.
        IsReserved = true;
        _onApply?.Invoke(_reservedValue);
    }

    public bool IsExpired()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsThresholdElapsed()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool HasTimedOut()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsStale()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsPastDeadline()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool HasExpiredSince()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsAgedOut()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool ThresholdPassed()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsTimeUp()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsOutdated()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }

    public bool IsWindowClosed()
    {
        return _markedDateTime.AddSeconds(_thresholdSec) < DateTime.Now;
    }
}

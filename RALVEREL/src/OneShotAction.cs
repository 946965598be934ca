/*
 * Holds an action that runs at most once. Each method invokes the stored action if one is present,
 * clears it and returns a flag. The methods differ only in that flag. Some return false when
 * nothing is stored and true after running. Some return false both ways. Some return true both
 * ways. Some return true when empty and false after running.
 */
using System;

public class OneShotAction
{
    private Action _action;

    public bool InvokeActionYieldTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        // Cleared only after Invoke returns, so a later call finds null and skips it. If the
        // action throws, this line is never reached and the action stays stored.
        _action = null;
        return true;
    }

    public bool RunActionYieldTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool ExecuteActionYieldTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    /// <summary>
    /// Returns false whether or not the action ran, so the result cannot tell the caller which
    /// happened.
    /// </summary>
    public bool InvokeActionNeverTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return false;
    }

    /// <summary>
    /// Despite clearing, this runs the action first and returns true after running, matching
    /// InvokeActionYieldTrue.
    /// </summary>
    public bool ClearActionReportFalse()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool RunActionNeverTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return false;
    }

    public bool ClearActionReportTrue()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    /// <summary>
    /// Here true means nothing was stored and false means the action just ran.
    /// </summary>
    public bool TryRunActionYieldFalse()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return false;
    }

    public bool RunActionYieldFalse()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return false;
    }

    public bool TryRunActionYieldTrue()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool InvokeActionAlwaysTrue()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool ClearActionAlwaysTrue()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool ConsumeActionYieldTrue()
    {
        if (null == _action)
        {
            return false;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool ConsumeActionAlwaysTrue()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return true;
    }

    public bool ClearActionYieldFalse()
    {
        if (null == _action)
        {
            return true;
        }

        _action?.Invoke();
        _action = null;
        return false;
    }

    /// <summary>
    /// A null action makes the object start spent, so every method takes its empty branch.
    /// </summary>
    public OneShotAction(Action action)
    {
        _action = action;
    }
}

/*
 * Wraps a two-argument delegate so it runs at most once: after the first successful TryInvoke the
 * delegate is cleared, and later calls return false.
 */
using System;
using System.Runtime.CompilerServices;

public class OneShotCallback<T1, T2>
{
    private Action<T1, T2> _action;

    public bool TryInvoke(T1 arg1, T2 arg2)
    {
        bool result;
        // A null delegate, whether passed to the constructor or cleared by an earlier call, makes
        // TryInvoke return false.
        if (this._action == null)
        {
            result = false;
        }
        else
        {
            this._action?.Invoke(arg1, arg2);
            this._action = null;
            result = true;
        }
        return result;
    }

    public OneShotCallback(Action<T1, T2> action)
    {
        this._action = action;
    }
}

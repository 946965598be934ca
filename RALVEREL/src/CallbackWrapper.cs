/*
 * Wraps an action so it runs at most once; DirectInvoke returns false when the action is null or
 * already used.
 */
using UnityEngine;

/// <summary>
/// 一度きり(削除)を担保したコールバック処理
/// </summary>
public class CallbackWrapper<T> 
{
    private System.Action<T> _action = null;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CallbackWrapper(System.Action<T> action) {
        _action = action;
    }

    /// <summary>
    /// コールバック実行
    /// </summary>
    public bool DirectInvoke(T sendV) {
        if (_action == null) return false;

        _action?.Invoke(sendV);
        // Clearing the reference makes every later call return false.
        _action = null;

        return true;
    }
}

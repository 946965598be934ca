/*
 * Pairs a popup notice type key with an action that Execute runs when non-null.
 */
using UnityEngine;

public class KeyedAction
{
    public readonly PopupNoticeType Key;
    private readonly System.Action _action;

    public void Execute()
    {
        _action?.Invoke();
    }

    public KeyedAction(PopupNoticeType key, System.Action action)
    {
        Key = key;
        _action = action;
    }
}

using System;

public static class SafetyAction
{
    /// <summary>
    /// Raises the event when anyone listens; no listener is not an error.
    /// </summary>
    public static void SafeInvoke(Action action)
    {
        action?.Invoke();
    }
}

/*
 * Reuses yield instructions so coroutines don't allocate new ones for repeated waits. Waits are
 * keyed by whole milliseconds.
 */
using System.Collections.Generic;
using UnityEngine;

public static class WaitForSecondsCache
{
    public static WaitForEndOfFrame WaitForEndOfFrame = new();
    public static WaitForFixedUpdate WaitForFixedUpdate = new();

    private static Dictionary<long, WaitForSeconds> _waitForSecondsDict = new();

    public static WaitForSeconds GetWaitForSeconds(float seconds)
    {
        if (seconds <= 0f)
        {
            // Callers get null for zero or negative times; yielding null in a coroutine waits one
            // frame.
            return null;
        }

        // The cast truncates the time to whole milliseconds, so 0.2505 seconds shares the 250 ms
        // instance.
        long key = (long)(seconds * 1000);
        seconds = key * 0.001f;

        if (_waitForSecondsDict.TryGetValue(key, out WaitForSeconds instruction))
        {
            return instruction;
        }

        _waitForSecondsDict[key] = new WaitForSeconds(seconds);
        return _waitForSecondsDict[key];
    }
}

/*
 * Runs coroutines on one host behaviour that is created on first use and kept across scene loads,
 * and hands back integer ids so callers can stop them later. StartTrackedCoroutine wraps each
 * routine in RunTracked, which removes the id from the shared dictionary when the routine ends.
 * StopTrackedCoroutine looks the id up, stops the coroutine and drops the entry, and does nothing
 * for unknown or already finished ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RALVEREL;

public static class CoroutineRunner
{
    private static CoroutineRunnerBehaviour _behaviour;
    private static Dictionary<int, Coroutine> _dict = new Dictionary<int, Coroutine>();
    private static int _nextId;

    private static CoroutineRunnerBehaviour Behaviour
    {
        get
        {
            // The host object is created again whenever the cached behaviour fails the validity
            // check, for example after it has been destroyed.
            if (!UnityExtensions.IsValid(_behaviour))
            {
                var runnerObject = new GameObject("CoroutineRunner");
                _behaviour = runnerObject.AddComponent<CoroutineRunnerBehaviour>();
                UnityEngine.Object.DontDestroyOnLoad(runnerObject);
            }
            return _behaviour;
        }
    }

    public static int StartAfterFrame(Action action)
    {
        return StartTrackedCoroutine(InvokeAfterFrame(action));
    }

    private static IEnumerator InvokeAfterFrame(Action action)
    {
        yield return WaitForSecondsCache.WaitForEndOfFrame;
        action?.Invoke();
    }

    public static void StopTrackedCoroutine(int id)
    {
        Coroutine coroutine;
        if (_dict.TryGetValue(id, out coroutine))
        {
            Behaviour.StopCoroutine(coroutine);
            _dict.Remove(id);
        }
    }

    public static int StartTrackedCoroutine(IEnumerator routine)
    {
        // Pre-increment means the first id handed out is 1.
        int id = ++_nextId;
        // The id is reserved before Run so that RunTracked's cleanup can find it even if the
        // routine finishes inside the Run call.
        _dict[id] = null;
        Coroutine coroutine = Behaviour.Run(RunTracked(id, routine));
        // If the routine already ended during Run, its finally has removed the id, and this check
        // stops a dead coroutine from being stored again.
        if (_dict.ContainsKey(id))
        {
            _dict[id] = coroutine;
        }
        return id;
    }

    private static IEnumerator RunTracked(int id, IEnumerator routine)
    {
        try
        {
            while (routine.MoveNext())
            {
                yield return routine.Current;
            }
        }
        finally
        {
            // This runs when the routine completes normally or throws, so finished ids do not stay
            // in the dictionary.
            _dict.Remove(id);
        }
    }
}

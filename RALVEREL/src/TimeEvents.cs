/*
 * Exposes four shared UnityEvents named by time unit; the static constructor runs once on first
 * use of the class and creates a TimeEventLifeCycle object that is kept across scene loads.
 */
#nullable enable


using System;
using UnityEngine;
using UnityEngine.Events;


public static class TimeEvents
{
    public static readonly UnityEvent onSecond = new();
    public static readonly UnityEvent onMinute = new();
    public static readonly UnityEvent onHour = new();
    public static readonly UnityEvent onDay = new();

    static TimeEvents()
    {
        // Singleton으로 생성하지 않고 단순 팩토리 형태 사용.
        GameObject go = new("TimeEventLifeCycle");
        go.AddComponent<RALVEREL.TimeEventLifeCycle>();
        UnityEngine.Object.DontDestroyOnLoad(go);
    }
}

/*
 * Queues analytics packets, stamps each with the stored user id and the device id, and sends them
 * one at a time from a single async loop, logging any failed send. Tracking is enabled only when
 * the prefs key was absent at construction, and only during the first 30 minutes of real time
 * since startup. The constructor queues a start packet at once, so user and device ids on that
 * packet come from whatever is set before Init is called.
 */
#define RALVEREL_ANALYTICS
using Cysharp.Threading.Tasks;
using System;
using UnityEngine;
using System.Collections.Generic;
using Cysharp.Threading.Tasks.Linq;
using System.Diagnostics;
using UnityEngine.Rendering;

public class AnalyticsManager : Singleton2<AnalyticsManager>
{
    private const string PREFS_KEY = "RALVEREL_ANALYTICS";
    private const float SEND_PERIOD = 30f * 60f;

    private string _userId;

    private readonly Queue<ClientInfo2> _queue = new Queue<ClientInfo2>();

    private bool _enabled;

    private bool _onSending;

    /// <summary>
    /// Starts the loop only if none is running and reports whether it did. The flag is set before
    /// the loop's first await, so a second call made while a send is pending returns false.
    /// </summary>
    private bool SendingLoop()
    {
        if (_onSending)
        {
            return false;
        }

        SendingLoop_().Forget();
        return true;
    }

    public void ChangeSerial(string serial)
    {
        _userId = serial;
    }

    public void Init(string userId)
    {
        _userId = userId;
    }

    private async UniTask SendingLoop_()
    {
        _onSending = true;

        while (_queue.Count > 0)
        {
            // Once tracking is off or the 30-minute window has passed, pending packets are dropped
            // rather than sent.
            if (!_enabled || SEND_PERIOD < Time.realtimeSinceStartup)
            {
                _queue.Clear();
                break;
            }

            var remote = _queue.Dequeue();
            if (remote == null)
            {
                continue;
            }

            try
            {
                await ApiClient.MembershipApi.SendApi.SendAsync(remote);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }

        }

        _onSending = false;
    }

    public AnalyticsManager()
    {
        // Storing the key here means every later launch finds it and leaves tracking disabled.
        _enabled = !PrefsStore.HasPref(PREFS_KEY);
        if (_enabled)
        {
            PrefsStore.SetInt(PREFS_KEY,1);
        }

        TrackEvent(new StartPacket());
    }

    /// <summary>
    /// If RALVEREL_ANALYTICS is not defined, calls to this method are removed at compile time.
    /// </summary>
    [Conditional("RALVEREL_ANALYTICS")]
    public void TrackEvent(ClientInfo2 data)
    {
        // The same cutoff as the loop, so late events are never queued.
        if (!_enabled || SEND_PERIOD < Time.realtimeSinceStartup)
        {
            return;
        }

        data.user = _userId;
        data.device_s = AppEnvironment.DeviceSCID;
        _queue.Enqueue(data);
        SendingLoop();
    }
}

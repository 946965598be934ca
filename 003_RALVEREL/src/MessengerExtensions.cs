using System;
using System.Collections.Generic;
using Loxodon.Framework.Messaging;

/// <summary>
/// Messages of one table (gc key): published on the key's channel for SubscribeGc, and with
/// the key for SubscribeAnyGC.
/// </summary>
public static class MessengerExtensions
{
    public static void PublishGc<T>(this Messenger messenger, long gcKey, T message)
    {
        messenger.Publish(gcKey.ToString(), message);
        messenger.Publish(new KeyValuePair<long, T>(gcKey, message));
    }

    public static IDisposable SubscribeGc<T>(this Messenger messenger, long gcKey, Action<T> action)
    {
        return messenger.Subscribe(gcKey.ToString(), action);
    }

    public static IDisposable SubscribeAnyGC<T>(this Messenger messenger, Action<long, T> action)
    {
        return messenger.Subscribe<KeyValuePair<long, T>>(pair => action(pair.Key, pair.Value));
    }
}

using System;
using Loxodon.Framework.Messaging;

/// <summary>
/// Table packets go through the messenger tagged with the table's gc key, so each table view model
/// hears only its own table, while SubscribeAnyGC hears every table with the key.
/// </summary>
public static class MessengerExtensions
{
    private class GcMessage<T>
    {
        public readonly long GcKey;
        public readonly T Message;

        public GcMessage(long gcKey, T message)
        {
            GcKey = gcKey;
            Message = message;
        }
    }

    public static void PublishGc<T>(this IMessenger messenger, long gcKey, T message)
    {
        messenger.Publish(new GcMessage<T>(gcKey, message));
    }

    public static IDisposable SubscribeGc<T>(this IMessenger messenger, long gcKey, Action<T> action)
    {
        return messenger.Subscribe<GcMessage<T>>(m =>
        {
            if (m.GcKey == gcKey)
            {
                action(m.Message);
            }
        });
    }

    public static IDisposable SubscribeAnyGC<T>(this IMessenger messenger, Action<long, T> action)
    {
        return messenger.Subscribe<GcMessage<T>>(m => action(m.GcKey, m.Message));
    }
}

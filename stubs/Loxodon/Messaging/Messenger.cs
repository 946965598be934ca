// Stand-in for the Loxodon Framework (Loxodon.Framework.Messaging): publish and subscribe by message type and channel.
using System;
using System.Collections.Generic;

namespace Loxodon.Framework.Messaging
{
    public interface ISubscription<T> : IDisposable
    {
    }

    public interface IMessenger
    {
        ISubscription<T> Subscribe<T>(Action<T> action);

        ISubscription<T> Subscribe<T>(string channel, Action<T> action);

        void Publish<T>(T message);

        void Publish<T>(string channel, T message);
    }

    public class Messenger : IMessenger
    {
        private readonly object _lock = new object();
        private readonly List<Subscriber> _subscribers = new List<Subscriber>();

        public ISubscription<T> Subscribe<T>(Action<T> action)
        {
            return Subscribe(null, action);
        }

        public ISubscription<T> Subscribe<T>(string channel, Action<T> action)
        {
            var subscription = new Subscription<T>(this, channel, action);
            lock (_lock)
            {
                _subscribers.Add(subscription);
            }
            return subscription;
        }

        public void Publish<T>(T message)
        {
            Publish(null, message);
        }

        public void Publish<T>(string channel, T message)
        {
            Type type = message == null ? typeof(T) : message.GetType();
            Subscriber[] snapshot;
            lock (_lock)
            {
                snapshot = _subscribers.ToArray();
            }
            foreach (Subscriber subscriber in snapshot)
            {
                if (subscriber.Channel == channel && subscriber.MessageType.IsAssignableFrom(type) && !subscriber.Disposed)
                {
                    subscriber.Invoke(message);
                }
            }
        }

        private void Remove(Subscriber subscriber)
        {
            lock (_lock)
            {
                _subscribers.Remove(subscriber);
            }
        }

        private abstract class Subscriber
        {
            public string Channel;
            public Type MessageType;
            public bool Disposed;

            public abstract void Invoke(object message);
        }

        private class Subscription<T> : Subscriber, ISubscription<T>
        {
            private readonly Messenger _messenger;
            private readonly Action<T> _action;

            public Subscription(Messenger messenger, string channel, Action<T> action)
            {
                _messenger = messenger;
                _action = action;
                Channel = channel;
                MessageType = typeof(T);
            }

            public override void Invoke(object message)
            {
                _action((T)message);
            }

            public void Dispose()
            {
                Disposed = true;
                _messenger.Remove(this);
            }
        }
    }
}

// Stand-in for the Loxodon Framework (Loxodon.Framework.Interactivity): requests that a view model raises to its view.
using System;

namespace Loxodon.Framework.Interactivity
{
    public class InteractionEventArgs : EventArgs
    {
        public InteractionEventArgs(object context, Action callback)
        {
            Context = context;
            Callback = callback;
        }

        public object Context { get; }

        public Action Callback { get; }
    }

    public interface IInteractionRequest
    {
        event EventHandler<InteractionEventArgs> Raised;
    }

    public class InteractionRequest : IInteractionRequest
    {
        private readonly object _sender;

        public event EventHandler<InteractionEventArgs> Raised;

        public InteractionRequest() : this(null)
        {
        }

        public InteractionRequest(object sender)
        {
            _sender = sender ?? this;
        }

        public void Raise()
        {
            Raised?.Invoke(_sender, new InteractionEventArgs(null, null));
        }
    }

    public class InteractionRequest<T> : IInteractionRequest
    {
        private readonly object _sender;

        public event EventHandler<InteractionEventArgs> Raised;

        public InteractionRequest() : this(null)
        {
        }

        public InteractionRequest(object sender)
        {
            _sender = sender ?? this;
        }

        public void Raise(T context)
        {
            Raise(context, null);
        }

        public void Raise(T context, Action<T> callback)
        {
            Action done = callback == null ? (Action)null : () => callback(context);
            Raised?.Invoke(_sender, new InteractionEventArgs(context, done));
        }
    }
}

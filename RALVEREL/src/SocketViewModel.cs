/*
 * Base view model that subscribes to the shared network messenger and registers with
 * LifeCycleBridge when constructed. The first Dispose(true) undoes both before the subclass
 * releases its own resources.
 */
using UnityEngine;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;

public abstract class SocketViewModel : ViewModelBase, IResettable, IValidatable
{
    protected readonly IServiceContainer _container;

    protected MessageSubscriber _socketSubscriber;
    private bool _disposed;

    public SocketViewModel(IMessenger messenger, IServiceContainer container) : base(messenger)
    {
        _container = container;
        _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
        LifeCycleBridge.Register(this);
    }

    protected override void Dispose(bool disposing)
    {
        // Teardown runs once, and calls with disposing false are ignored.
        if (_disposed || !disposing)
        {
            return;
        }

        _disposed = true;
        LifeCycleBridge.Unregister(this);

        _socketSubscriber.Dispose();


        // Subclass cleanup runs after the socket subscriber is disposed, and OnDisposed runs last.
        ReleaseResources();

        OnDisposed();
    }

    public void Reset()
    {
        // Reset does not set the object up again, so afterwards Validate returns false.
        Dispose(true);
    }

    public virtual bool Validate()
    {
        return !_disposed;
    }

    protected virtual void OnDisposed()
    {
    }
    public abstract void ReleaseResources();
}

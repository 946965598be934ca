/*
 * Base for view models that register with LifeCycleBridge when constructed and unregister on the
 * first explicit Dispose, which runs OnRelease, then unregistration, then OnDisposed. Validate
 * reports true until that dispose has run. Initialize passes the container to OnInitialize, which
 * creates the network message subscriber.
 */
using Loxodon.Framework.Observables;

public abstract class DisposableViewModel : IValidatable, System.IDisposable
{
    private bool _disposed = false;

    #region Methods

    #region Abstract Methods

    protected abstract void OnDisposed();

    #endregion Abstract Methods

    #region Public Methods

    ~DisposableViewModel()
    {
        this.Dispose(false);
    }

    public bool Validate()
    {
        return !this._disposed;
    }

    public void Initialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        this.OnInitialize(container);
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #endregion Public Methods

    private void Dispose(bool disposing)
    {
        // Runs at most once: repeat calls, and the finalizer path where disposing is false, return
        // before any hook runs.
        if (this._disposed || !disposing)
            return;

        this._disposed = true;

        this.OnRelease();

        LifeCycleBridge.Unregister(this);

        this.OnDisposed();
    }

    #region Protected Methods

    protected DisposableViewModel()
    {
        LifeCycleBridge.Register(this);
    }

    //eng: for override methods
    protected virtual void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        // Overrides that skip the base call leave _socketSubscriber null.
        this._socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
    }

    #endregion Protected Methods

    #endregion Methods

    #region Fields

    public readonly Loxodon.Framework.Messaging.Messenger Messenger = new Loxodon.Framework.Messaging.Messenger();

    protected MessageSubscriber _socketSubscriber;

    #endregion Fields

    #region Messages

    //eng: for override methods
    public virtual void OnRelease() { }

    #endregion Messages
}

/*
 * Owns a KycProfileViewModel built from the same messenger and service container, and passes
 * disposal and resource release on to it.
 */
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class KycPresenter : SocketViewModel
{
    public readonly KycProfileViewModel KycModel;

    protected override void OnDisposed()
    {
        base.OnDisposed();
        // Base disposal runs before the owned model is disposed.
        KycModel.Dispose();
    }

    public override void ReleaseResources()
    {
        // Releases only the owned model's resources; the base ReleaseResources is not called.
        KycModel.ReleaseResources();
    }

    public KycPresenter(IMessenger messenger, IServiceContainer serviceContainer) : base(messenger, serviceContainer)
    {
        this.KycModel = new KycProfileViewModel(messenger, serviceContainer);
    }
}

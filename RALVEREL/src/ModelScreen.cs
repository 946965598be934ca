/// <summary>
/// View model that creates a ModelHost from its messenger and service container on initialization,
/// and disposes that host when disposed.
/// </summary>
public class ModelScreen : DisposableViewModel
{

    public ModelHost Model;
    
    protected override void OnDisposed()
    {
        Model.Dispose();
    }

    protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        base.OnInitialize(container);

        Model = new ModelHost(Messenger, container);
    }
}

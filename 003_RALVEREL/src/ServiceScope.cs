using Loxodon.Framework.Services;

/// <summary>
/// A panel view model that carries only its service container, for a view that binds nothing of
/// its own (the lobby's MainView).
/// </summary>
public class ServiceScope : PanelViewModel
{
    public ServiceScope(IServiceContainer container, long gcKey) : base(container, gcKey)
    {
    }
}

using Loxodon.Framework.Services;

/// <summary>
/// View model of a casino shop panel; ShopPanelKind names the panels.
/// </summary>
public class ShopPanelModel : PanelViewModel
{
    public ShopPanelModel(IServiceContainer container) : base(container, -1L)
    {
    }

    public enum ShopPanelKind
    {
        Redeem,
    }
}

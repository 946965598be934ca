/*
 * Concrete PanelViewModel with no members of its own; panelId defaults to -1.
 */
using Loxodon.Framework.Services;

public class SimplePanelViewModel : PanelViewModel
{
    public SimplePanelViewModel(IServiceContainer container, long panelId = -1L) : base(container, panelId)
    {
    }
}

/// <summary>
/// Scroll item whose ViewType is copied from the entry in Initialize, and is zero before that.
/// </summary>
public class PanelScrollItem : ViewModelBase3<PanelViewEntry>
{
    private int _viewType;

    public override int ViewType => _viewType;

    public PanelScrollItem(Loxodon.Framework.Services.IServiceContainer container)
		: base(container)
    {

    }

    public override void Initialize(PanelViewEntry entry)
    {
        base.Initialize(entry);
        this._viewType = entry.ViewType;
    }
}

/// <summary>
/// Observable record of a panel's command interface, view type and view name.
/// </summary>
public class PanelViewEntry : ObservableModel
{
    public IPanelCommands PanelVM;
    public int ViewType;
    public string ViewName;
}

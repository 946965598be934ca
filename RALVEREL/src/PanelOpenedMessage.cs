/// <summary>
/// Navigation message aimed at a panel, named by the popup type's string.
/// </summary>
public class PanelOpenedMessage : ClientInfo2
{

    public PanelOpenedMessage(System.Type popupType)
    {
        type = ClientInfo2.NavigationTarget.Panel;
        param = popupType.ToString();
    }
}

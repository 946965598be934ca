/// <summary>
/// Navigation request targeting a popup, storing its name as param.
/// </summary>
public class PopupRequest : ClientInfo2
{
    public PopupRequest(string popupName)
    {
        type = ClientInfo2.NavigationTarget.Popup;
        param = popupName.ToString();
    }
}

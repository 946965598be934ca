/*
 * Binds a click command: if NetworkBridge yields a relay client, the club number becomes that
 * client's session id; otherwise the popup manager's ShowBbjInformation gets the club number and
 * GCKey.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class ClubActionButton : ClubCommandBase
{
    public SimpleCommand ClickCommand;

    public ClubActionButton(int id, IServiceContainer container, long gcKey = -1L) : base(id, container, gcKey)
    {
        ClickCommand = new SimpleCommand(OnClick, false);
    }

    private void OnClick()
    {
        INetworkClient client;
        if (NetworkBridge.TryGetRelay(out client))
        {
            client.SetSessionId(Club.ClubNo);
            return;
        }

        Singleton2<PopupManager3>.Instance.ShowBbjInformation(Club.ClubNo, GCKey);
    }
}

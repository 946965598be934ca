/// <summary>
/// The table to create once the lobby server answers a game-server info request; it stays on the
/// client under the request's token.
/// </summary>
public class GsInfoRelayRequest : EntryBase
{
    public HoldemTableCreateData CreateTableRelayData;
}

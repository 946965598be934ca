/// <summary>
/// Overrides EndRound so that ending a round opens a fixed external store page through ApiClient.
/// </summary>
public class OpenStoreLinkAction : SeatSyncHandlerBase
{
    public override void EndRound()
    {
        ApiClient.OpenExternalUrl("https://play.google.com/store/apps/details?id=com.example.cardclub");
    }
}

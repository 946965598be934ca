/// <summary>
/// Opens a fixed external app store page through ApiClient when a round ends.
/// </summary>
public class AppStoreLinkAction : SeatSyncHandlerBase {
	public AppStoreLinkAction() {
	}

	public override void EndRound() {
		 ApiClient.OpenExternalUrl("https://apps.apple.com/us/app/example-app/id0000000000");
	}
}

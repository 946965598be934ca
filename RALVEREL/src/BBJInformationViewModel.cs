/// <summary>
/// Builds the club information view model: the constructor creates a banner button, trigger
/// handler, payout list, prize view model and a panel navigator that opens on the winners panel,
/// then starts a jackpot recent-message refresh. UnsubscribeAll runs the base teardown first, then
/// disposes the four child objects.
/// </summary>
public class BBJInformationViewModel : ClubCommandBase, IPanelCommands
{
	public readonly ClubActionButton Banner;
	public readonly ClubJackpotPrizeViewModel Winners;
	public readonly ClubTriggerHandler Triggers;
	public readonly PayoutListController Payouts;

	public readonly PanelNavigationViewModel PanelViewModel;

	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();
		Banner.Dispose();
		Winners.Dispose();
		Triggers.Dispose();
		Payouts.Dispose();
	}

	public BBJInformationViewModel(int clubNo, Loxodon.Framework.Services.IServiceContainer services) : base(clubNo, services, -1L)
	{
		Banner = new ClubActionButton(clubNo, services, -1L);
		Triggers = new ClubTriggerHandler(clubNo, services);
		Payouts = new PayoutListController(clubNo, services);
		// The starting panel is identified by full type name,
		// "RALVEREL.BBJInformationWinnersPanel".
		PanelViewModel = new PanelNavigationViewModel() { InitPanelName = typeof(RALVEREL.BBJInformationWinnersPanel).ToString()};
		Winners = new ClubJackpotPrizeViewModel(clubNo, services);
		// Forget() starts the refresh without awaiting it, so construction finishes before the
		// message arrives.
		Club.Jackpot.RefreshRecentMessage().Forget();
	}

}

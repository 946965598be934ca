/*
 * A tournament popup view model builds a player-list presenter and a table presenter for the same
 * tournament. It re-raises a close request from either one as its own. It also drives a navigation
 * model that starts on the player panel, selects that panel when shown and clears the selection
 * when hidden.
 */
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class TournamentPopup : PanelViewModel, IPanelCommands
{
    public enum PanelType
    {
        Player,
        Table,
    }

    public readonly PanelNavigationViewModel PanelViewModel;

    private readonly TourTablesPresenter _tableVM;

    public TournamentPopup(TournamentInfo2 tournamentVM, IServiceContainer container, long resourceId = -1) :
        base(container, resourceId)
    {
        // Both presenters receive this popup's GCKey.
        PlayerVM = new TournamentPlayerListPresenter(tournamentVM, container, GCKey);
        _tableVM = new TourTablesPresenter(tournamentVM, container, GCKey);

        PlayerVM.ClosePopupRequest.Raised += OnPlayerClosePopupListener;
        // TableVM returns _tableVM, so that field has to be assigned before this subscription.
        TableVM.ClosePopupRequest.Raised += OnTableClosePopupListener;

        PanelViewModel = new PanelNavigationViewModel();
        PanelViewModel.InitPanelName = PanelType.Player.ToString();
    }

    protected override void OnHidePanel()
    {
        base.OnHidePanel();

        PanelViewModel.SelectPanelName2 = string.Empty; // PanelViewModel 재사용을 위해 초기화
    }

    public TournamentPlayerListPresenter PlayerVM { get; }

    private void OnPlayerClosePopupListener(object sender, InteractionEventArgs eventArgs)
    {
        ClosePopupRequest.Raise();
    }

    protected override void OnShowPanel()
    {
        base.OnShowPanel();

        PanelViewModel.SelectPanelName2 = PanelType.Player.ToString();
    }

    public TourTablesPresenter TableVM => _tableVM;

    private void OnTableClosePopupListener(object s, InteractionEventArgs e)
    {
        ClosePopupRequest.Raise();
    }
}

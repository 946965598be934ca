/*
 * Hosts a popup that shows one of two panels, chosen by kind: a ticket candidate list or a
 * satellite tour selector. The constructor builds only the chosen view model and seeds its
 * selected tour number. It wires that view model's close request so the popup closes and disposes
 * itself.
 */
using Loxodon.Framework.Interactivity;

public class CandidateGamePopupModel : PanelHostBase<CandidateGamePopupModel.PanelKind>
{
    public readonly TicketCandidateListViewModel SendTicketVM;
    public readonly SatelliteTourSelectPanel SatelliteVM;

    public readonly string Title;

    public enum PanelKind
    {
        SendTicket,
        Satellite
    }

    public CandidateGamePopupModel(int _tourId, Loxodon.Framework.Services.IServiceContainer container, PanelKind _type, int _tourNo) : base(container, -1)
    {
        // The panel name is the enum member's name, e.g. "SendTicket". Any kind other than
        // SendTicket takes the satellite branch and leaves SendTicketVM null.
        SelectPanelName = _type.ToString();

        if (_type == PanelKind.SendTicket)
        {
            SendTicketVM = new TicketCandidateListViewModel(_tourId, container);
            SendTicketVM.SelectTourNo.Value = _tourNo;
            SendTicketVM.ClosePopupRequest.Raised += ClosePopupRequestHandler;
            Title = Singleton2<LocalizationManager>.Instance.Translate("title_choose_mtt");
        }
        else
        {
            SatelliteVM = new SatelliteTourSelectPanel(_tourId, container);
            SatelliteVM.SelectTourNo.Value = _tourNo;
            SatelliteVM.ClosePopupRequest.Raised += OnSatelliteClosePopup;
            Title = Singleton2<LocalizationManager>.Instance.Translate("title_choose_step");
        }
    }

    private void ClosePopupRequestHandler(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }

    private void OnSatelliteClosePopup(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }
}

/*
 * Shows a live tour registration popup. Once started, it listens for registration responses and
 * copies the email from any response without an error into Email. Confirming only raises a close
 * request.
 */
using RALVEREL;
using tortenia;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

/// <summary>
/// 라이브 투어 이벤트 등록 팝업
/// </summary>
public class LiveTourRegisterPopup : PanelViewModel, IPanelCommands
{
    public ObsProperty<string> Email = new ObsProperty<string>();
    
    public LiveTourRegisterPopup(IServiceContainer container, long id = -1) : base(container, id)
    {
        ConfirmCommand = new SimpleCommand(OnClickConfirm);
    }

    protected override void OnStart()
    {
        base.OnStart();
        
        // The subscription is made in OnStart rather than the constructor, so responses arriving
        // before the popup starts are not handled here.
        _socketSubscriber.Subscribe<LiveTourPackets.P_Live_Tour_Register_RES>(OnResRegisterLiveTour_Detail);
    }

    void OnResRegisterLiveTour_Detail(LiveTourPackets.P_Live_Tour_Register_RES P_Live_Tour_Register_RES)
    {
        // Error responses leave Email unchanged.
        if (P_Live_Tour_Register_RES.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        
        Email.Value = P_Live_Tour_Register_RES.email;
    }

    void OnClickConfirm()
    {
        ClosePopupRequest.Raise();
    }

    public SimpleCommand ConfirmCommand { get; }
}

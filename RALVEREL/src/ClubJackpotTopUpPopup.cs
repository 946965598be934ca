/*
 * Sends a club jackpot top-up request for the amount in TopUpChip and applies the server's reply.
 * Confirming sets _marker, so repeated clicks send nothing until a response for this club arrives.
 * That response clears the mark. On success it writes the new pool into Club.Jackpot, shows a done
 * message, closes any open BBJSettingTopUp popup and disposes this popup.
 */
using RALVEREL;
using tortenia;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

/// <summary>
/// 클럽 BBJ 잭팟 충전
/// </summary>
public class ClubJackpotTopUpPopup : ClubCommandBase
{
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        // BBJBanner is created in this class's constructor, so it is disposed here along with the
        // base subscriptions.
        BBJBanner.Dispose();
    }

    public readonly ClubActionButton BBJBanner;

    public SimpleCommand ConfirmCommand;

    private ActionMarker _marker = new ActionMarker();
    public ClubJackpotTopUpPopup(int seat, long value, IServiceContainer container) : base(seat, container)
    {
        ConfirmCommand = new SimpleCommand(OnClickConfirm);

        BBJBanner = new ClubActionButton(seat, container);

        TopUpChip = new ClubChipViewModel(Club){Value = value};

        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Jackpot_Topup_RES>(OnResClubJackpotTopUp);
    }

    void OnClickConfirm()
    {
        // Drops the click while a request is still waiting for its response, so only one top-up is
        // in flight at a time.
        if (_marker.Marked)
        {
            return;
        }
        
        _marker.MarkSetNext();
        
        NetworkHub.Sender.TopupClubJackpot(Club.ClubNo, ObsProperty<int>.ImplicitToValue(Club.UnionNo), TopUpChip.Value);
    }

    void OnResClubJackpotTopUp(ClubPackets3.P_Club_Jackpot_Topup_RES P_Club_Jackpot_TopUp_RES)
    {
        // Responses for another club are ignored and leave the mark set.
        if (Club.ClubNo != P_Club_Jackpot_TopUp_RES.club_no)
        {
            return;
        }
        
        // The mark is cleared before the error check, so a failed top-up lets the user confirm
        // again.
        _marker.ClearMark();
        
        if (P_Club_Jackpot_TopUp_RES.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        Club.Jackpot.JackpotPool.Value = P_Club_Jackpot_TopUp_RES.jackpot_pool;

        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_top_up_done"), MessageBoxKind.Confirm);
        
        if (Singleton2<PopupManager3>.Instance.TryGetPopup<BBJSettingTopUpPopup>(PopupType2.BBJSettingTopUp, out BBJSettingTopUpPopup bbjTopUpPopup))
        {
            bbjTopUpPopup.OnClickClose();
        }
        
        CloseAndDispose();
    }

    public ClubChipViewModel TopUpChip { get; }
}

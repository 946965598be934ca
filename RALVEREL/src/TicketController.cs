/*
 * View model for sending a tournament ticket. Choosing opens a candidate-game popup. A
 * ClubGameInfo for this club fills SelectTournament and enables confirm, and each change of that
 * value updates IsShowTournament. Confirm marks a pending send and asks the server about
 * permission "p11". If the reply succeeds, the ticket flow goes on. A successful send-ticket reply
 * clears the selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;

using RALVEREL;
using tortenia;

public class TicketController : PanelViewModel, IPanelCommands
{
    public readonly ClubViewModel Club;
    public readonly ObsProperty<ClubPackets._s_club_game_data> SelectTournament = new ObsProperty<ClubPackets._s_club_game_data>();
    public readonly ObsProperty<bool> IsShowTournament = new ObsProperty<bool>(false);
    public readonly SimpleCommand SelectTournamentCommand;
    public readonly SimpleCommand ConfirmTicketCommand;
    public readonly InteractionRequest ConfirmTicketRequest;
    private readonly MessageSubscriber _clubSubscriber;
    private readonly long _targetUserNo;
    private readonly int _targetUserClubNo;

    /// <summary>
    /// Links a permission reply to a confirm press, so that replies caused by other requests are
    /// ignored.
    /// </summary>
    private ActionMarker _sendTicketMarker = new ActionMarker();

    public TicketController(ClubViewModel club, long targetUserNo, int targetUserClubNo, Loxodon.Framework.Services.IServiceContainer container, long ownerKey = -1) : base(container, ownerKey) {
        this.Club = club;
        this._targetUserNo = targetUserNo;
        this._targetUserClubNo = targetUserClubNo;

        this.SelectTournamentCommand = new SimpleCommand(OnSelectTournament);
        this.ConfirmTicketCommand = new SimpleCommand(OnConfirmTicket);
        this.ConfirmTicketRequest = new InteractionRequest(this);
        this._clubSubscriber = new MessageSubscriber(this.Club.Messenger as Loxodon.Framework.Messaging.Messenger);

        this._clubSubscriber.Subscribe<ClubModels.ClubGameInfo>(OnClubGameInfo);

        // Stays disabled until a game arrives through OnClubGameInfo.
        this.ConfirmTicketCommand.Enabled = false;

        this.SelectTournament.ValueChanged += (OnSelectTournamentChanged);

        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Send_Ticket_RES>(OnSendTicketRes)
                       .Subscribe<ClubPackets3.P_Club_Member_MenuPermission_Check_RES>(OnMenuPermissionCheckRes);
    }

    private void OnSelectTournament() {
        // Passes the current tour_no, or 0 when nothing is selected.
        Singleton2<PopupManager3>.Instance.ShowCandidateGame(Club.ClubNo, this.SelectTournament.Value != null ? this.SelectTournament.Value.tour_no : 0, CandidateGamePopupModel.PanelKind.SendTicket);
    }

    private void OnSelectTournamentChanged(object sender, EventArgs e) {
        this.IsShowTournament.Value = this.SelectTournament.Value != null ? true : false;
    }

    private void ResetSelection() {
        this.SelectTournament.Value = null;
        this.ConfirmTicketCommand.Enabled = false;
    }

    private void OnConfirmTicket() {
        // The mark is set before sending, so it is in place when the reply arrives.
        _sendTicketMarker.MarkSetNext();
        NetworkHub.Sender.CheckClubMemberMenuPermission(this.Club.ClubNo, "p11");
    }

    #region Server

    private void SendTicket(long targetUserNo, int targetUserClubNo, int tournamentNo, long recentSendTime, long recentSendId) {
        // A specific target needs both numbers nonzero: it raises the confirm interaction and
        // sends a pretest. Otherwise the general send-ticket popup opens.
        if (targetUserNo != 0 && targetUserClubNo != 0) {
            ConfirmTicketRequest.Raise();
            NetworkHub.Sender.SendTicketPretestMemberDetail(Club.ClubNo, targetUserNo, targetUserClubNo, tournamentNo);
            return;
        }

        Singleton2<PopupManager3>.Instance.OpenSendTicketPopup(Club.ClubNo, tournamentNo, recentSendTime, recentSendId, 0, 0, false);
    }

    private void OnSendTicketRes(ClubPackets3.P_Club_Send_Ticket_RES res) {
        // On error the selection is kept, so the user can retry.
        if(res.err_cd != ErrorCode2.no_error) {
            return;
        }

        ResetSelection();
    }

    private void OnMenuPermissionCheckRes(ClubPackets3.P_Club_Member_MenuPermission_Check_RES res) {
        if(!_sendTicketMarker.Marked)
            return;

        // The mark is cleared before the error check, so a failed check also ends the pending
        // send.
        _sendTicketMarker.ClearMark();

        if(res.err_cd != ErrorCode2.no_error) {
            return;
        }

        if(res.menu_name.Equals("p11")) {
            // Needs a selected tournament; confirm is enabled only once one has been set.
            SendTicket(_targetUserNo, _targetUserClubNo, this.SelectTournament.Value.tour_no, 0, 0);
            return;
        }
    }

    #endregion Server

    private void OnClubGameInfo(ClubModels.ClubGameInfo info) {
        // Game info for other clubs is ignored.
        if (info.ClubNo != Club.ClubNo)
            return;

        if (info.Game == null)
            return;

        this.SelectTournament.Value = info.Game;
        // info.Game was checked above, so this always enables confirm.
        this.ConfirmTicketCommand.Enabled = this.SelectTournament.Value != null ? true : false;
    }

    protected override void UnsubscribeAll() {
        base.UnsubscribeAll();
        // The club messenger subscriber is disposed after the base releases its own subscriptions.
        _clubSubscriber.Dispose();
    }


}

/*
 * View model for a club panel with two sub panels, Ticket and Voucher, switched by name through a
 * PanelNavigationViewModel that opens on Ticket. It builds a ticket controller and a voucher view
 * model from the same club, index, type, services and GCKey, and disposes both when its
 * subscriptions are torn down. The receive handlers share one pattern: a ticket send response
 * carrying any error code other than no_error is ignored; a successful one moves to a panel by
 * setting SelectPanelName2, calling SetSelectPanel or calling NavigateTo.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using RALVEREL;
using System;
using static ClubPackets3;
using Loxodon.Framework.Binding;
using static ClubPackets;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using static ProfileMessages;

public class ClubPanel2 : PanelViewModel, IPanelCommands
{
    public readonly TicketController Ticket;

    public readonly ClubTicketViewModel Voucher;

    public readonly ClubViewModel Club;

    public readonly ClubChipViewModel2 ClubChipVM;

    public readonly PanelNavigationViewModel PanelViewModel;

    /// <summary>
    /// Panel names are the ToString values of these members, so renaming a member changes the name
    /// used for navigation.
    /// </summary>
    public enum PanelKind
    {
        Ticket,
        Voucher
    }

    public ClubPanel2(ClubViewModel club, ClubChipViewModel2 clubChipVM, Loxodon.Framework.Services.IServiceContainer services, long club_idx, int club_ty) : base(services, -1)
    {
        Club = club;
        ClubChipVM = clubChipVM;
        PanelViewModel = new PanelNavigationViewModel() { InitPanelName = PanelKind.Ticket.ToString() };

        // 티켓
        _socketSubscriber.Subscribe<P_Club_Send_Ticket_RES>(Rcv_Send_Ticket);

        // Both child view models take the panel's GCKey along with the club identifiers.
        Ticket = new TicketController(club, club_idx, club_ty, services, GCKey);

        Voucher = new ClubTicketViewModel(club, club_idx, club_ty, services, GCKey);
    }

    void Rcv_Send_Ticket(P_Club_Send_Ticket_RES res)
    {
        // A failed response leaves the current panel unchanged.
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.SelectPanelName2 = PanelKind.Ticket.ToString();
    }

    void Rcv_Send_Voucher_A(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.SetSelectPanel(PanelKind.Voucher.ToString());
    }

    void Rcv_Send_Ticket_A_BackButton(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.SetSelectPanel(PanelKind.Ticket.ToString());
    }

    void Rcv_Send_Ticket_A_ApprovalMenu(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.NavigateTo(PanelKind.Ticket.ToString());
    }

    void Rcv_Send_Ticket_U_ApprovalOK(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.NavigateTo(PanelKind.Voucher.ToString());
    }

    void Rcv_Send_Ticket_New_ApprovalCancel(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.NavigateTo(PanelKind.Ticket.ToString());
    }

    void Rcv_Send_Ticket_New_ApprovalOK(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.NavigateTo(PanelKind.Ticket.ToString());
    }

    void Rcv_Send_Ticket_U_ApprovalCancel(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.SetSelectPanel(PanelKind.Voucher.ToString());
    }

    void Rcv_Sned_Ticket_HistoryPanel(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.NavigateTo(PanelKind.Voucher.ToString());
    }

    void Rcv_Sned_Ticket_HistoryPanel_Back(P_Club_Send_Ticket_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
            return;

        PanelViewModel.SelectPanelName2 = PanelKind.Voucher.ToString();
    }

    /// <summary>
    /// The children are disposed after the base unsubscribes, so their lifetime ends with the
    /// panel's subscriptions.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        Ticket.Dispose();
        Voucher.Dispose();
    }
}

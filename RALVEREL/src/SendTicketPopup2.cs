/*
 * Manages a club ticket-sending dialog across member, confirm and send panels. The constructor
 * subscribes to four server responses, picks the start panel and title from the target uid and
 * mode, builds the three panel view models and links the ticket view model's confirm request to
 * the confirm view model. Successful pretest responses move to the confirm panel, and send
 * responses close the dialog.
 */
using System;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using P_Club_Member_Detail_Send_Ticket_Pretest_RES = ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES;
using P_Club_Member_Detail_Send_Ticket_RES = ClubPackets3.P_Club_Member_Detail_Send_Ticket_RES;
using P_Club_Send_Ticket_Pretest_RES = ClubPackets3.P_Club_Send_Ticket_Pretest_RES;
using P_Club_Send_Ticket_RES = ClubPackets3.P_Club_Send_Ticket_RES;

//클럽 회원에게 티겟 기부
public class SendTicketPopup2 : PanelViewModel
{
    /// <summary>
    /// Panel names are compared with SelectPanelName through ToString.
    /// </summary>
    public enum SendTicketPanel
    {
        Member,
        Confirm,
        SendTicket,
    }

    public readonly ClubSendTicketViewModel MemberVM;
    public readonly TicketSendViewModel ConfirmVM;
    public readonly ClubPanel2 TicketVM;

    public readonly string Title;

    public SendTicketPopup2(ClubViewModel clubData, ClubChipViewModel2 clubChip, IServiceContainer serviceContainer, long toUid, int sendTicketMode, bool isFreeChip) : base(serviceContainer, -1)
    {
        _socketSubscriber
            .Subscribe<P_Club_Send_Ticket_Pretest_RES>(P_Club_Send_Ticket_Pretest_RESHandler)
            .Subscribe<P_Club_Send_Ticket_RES>(P_Club_Send_Ticket_RESHandler)
            .Subscribe<P_Club_Member_Detail_Send_Ticket_Pretest_RES>(P_Club_MemberDetail_Send_Ticket_Pretest_RESHandler)
            .Subscribe<P_Club_Member_Detail_Send_Ticket_RES>(P_Club_MemberDetail_Send_Ticket_RESHandler);


        // Only when both toUid and sendTicketMode are 0 does the dialog start at member selection;
        // otherwise it opens straight on the send panel with the grant title.
        if (toUid == 0 && sendTicketMode == 0)
        {
            SelectPanelName = SendTicketPanel.Member.ToString();

            Title = Singleton2<LocalizationManager>.Instance.Translate("title_send_ticket");
        }
        else
        {
            SelectPanelName = SendTicketPanel.SendTicket.ToString();

            Title = Singleton2<LocalizationManager>.Instance.Translate("title_grant_ticket");
        }

        MemberVM = new ClubSendTicketViewModel(clubData.ClubNo, clubChip, serviceContainer);
        ConfirmVM = new TicketSendViewModel(clubData.ClubNo, clubChip, serviceContainer, isFreeChip);
        TicketVM  = new ClubPanel2(clubData, clubChip, serviceContainer, toUid, sendTicketMode);

        TicketVM.Voucher.ConfirmTicketRequest.Raised += ConfirmVM.OnMemberDetailInteraction;
    }

    protected override void CloseAndDispose()
    {
        // Closing from the confirm panel steps back a panel instead of closing the dialog.
        if (SelectPanelName.Equals(SendTicketPanel.Confirm.ToString()))
        {
            GoBackPanel();
            return;
        }

        base.CloseAndDispose();
    }

    private void P_Club_Send_Ticket_Pretest_RESHandler(P_Club_Send_Ticket_Pretest_RES packetData)
    {
        // On an error code the current panel stays as it is.
        if (packetData.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        SelectPanelName = SendTicketPanel.Confirm.ToString();
    }

    private void P_Club_Send_Ticket_RESHandler(P_Club_Send_Ticket_RES packetData)
    {
        if (packetData.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        // Calls the base close directly, bypassing the confirm-panel check in the override.
        base.CloseAndDispose();
    }

    private void P_Club_MemberDetail_Send_Ticket_RESHandler(P_Club_Member_Detail_Send_Ticket_RES packetData)
    {
        // Closes without checking err_cd, unlike the club-wide send handler.
        base.CloseAndDispose();
    }

    private void P_Club_MemberDetail_Send_Ticket_Pretest_RESHandler(P_Club_Member_Detail_Send_Ticket_Pretest_RES packetData)
    {
        if (packetData.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        SelectPanelName = SendTicketPanel.Confirm.ToString();
    }
}

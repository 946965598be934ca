/*
 * Lets a club member enter a chip amount and an expiry date for a voucher, then send it as a
 * ticket. The confirm command stays disabled until both values are nonzero. Pressing it first
 * sends a club menu permission check for "p11", and only a successful reply for that menu goes on
 * to send the ticket. With both target numbers set, the send raises ConfirmTicketRequest and
 * requests a pretest for that member; otherwise a send-ticket popup opens with the entered values.
 * A successful send-ticket response clears both values and disables the command again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class ClubTicketViewModel : PanelViewModel, IPanelCommands
{
    public readonly ClubChipViewModel VoucherChip;
    public readonly ObsProperty<long> VoucherExpireDate = new ObsProperty<long>(0);

    public readonly ObsProperty<bool> IsHideVoucherChip = new ObsProperty<bool>(true);
    public readonly ObsProperty<bool> IsHideVoucherExpireDate = new ObsProperty<bool>(true);

    public readonly SimpleCommand ConfirmVoucherCommand;
    
    public readonly SimpleCommand SelectVoucherCommand;
    public readonly SimpleCommand SelectExpireDataCommand;

    public readonly ClubViewModel Club;

    private readonly long _targetUserNo;
    private readonly int _targetUserClubNo;

    /// <summary>
    /// Marked when SendMenuPermissionCheck sends its request and tested when a permission reply
    /// arrives; replies that come while it is not marked are ignored.
    /// </summary>
    private readonly ActionMarker _sendTicketMarker = new ActionMarker();

    public readonly InteractionRequest ConfirmTicketRequest;

    public ClubTicketViewModel(ClubViewModel Club, long _targetUserNo, int _targetUserClubNo, IServiceContainer container, long pnViewID = -1) : base(container, pnViewID)
    {
        this.Club = Club;
        this._targetUserNo = _targetUserNo;
        this._targetUserClubNo = _targetUserClubNo;

        ConfirmTicketRequest = new InteractionRequest(this);

        VoucherChip = new ClubChipViewModel(Club);
        VoucherChip.PropertyChanged += OnVoucherChipOnPropertyChanged;
        
        ConfirmVoucherCommand = new SimpleCommand(OnClick_Member_ConfirmVoucher);
        
        SelectVoucherCommand = new SimpleCommand(SelectVoucherByKeypad);
        SelectExpireDataCommand = new SimpleCommand(SelectExpireDate);
        
        // Starts disabled because both the chip value and the expiry date begin at zero.
        ConfirmVoucherCommand.Enabled = false;

        VoucherExpireDate.ValueChanged += OnVoucherExpireDateValueChanged;

        _socketSubscriber
            .Subscribe<ClubPackets3.P_Club_Send_Ticket_RES>(OnRecv_Club_Member_Send_Ticket_RES)
            .Subscribe<ClubPackets3.P_Club_Member_MenuPermission_Check_RES>(OnRecv_Club_Member_MenuPermission_Check_RES);
    }

    #region 서버 콜백

    private void OnRecv_Club_Member_MenuPermission_Check_RES(ClubPackets3.P_Club_Member_MenuPermission_Check_RES recvData)
    {
        if (_sendTicketMarker.Marked == false)
        {
            return;
        }
        
        // The mark is cleared before the error and menu-name checks, so a failed or non-matching
        // reply still ends the pending request and the user must confirm again.
        _sendTicketMarker.ClearMark();
        if (recvData.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        if (recvData.menu_name.Equals("p11") == false)
        {
            return;
        }
        
        // Voucher type is always 0 on this path, and the chip and expiry values are read when the
        // reply arrives, not when the button was clicked.
        OnReqSendTicket(_targetUserNo, _targetUserClubNo, 0, VoucherChip.Value, VoucherExpireDate);
    }

    private void OnRecv_Club_Member_Send_Ticket_RES(ClubPackets3.P_Club_Send_Ticket_RES recvData)
    {
        if (recvData.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        // Only a successful reply resets the form; on error the entered values stay as they were.
        OnAfterSendTicket();
    }
    #endregion

    #region 티켓 발송
    private void OnClick_Member_ConfirmVoucher()
    {
        SendMenuPermissionCheck();
    }
    
    /// <summary>
    /// 바우처 선택
    /// </summary>
    private void SelectVoucherByKeypad()
    {
        // Entry is limited to 10 through 1,000,000,000, at most 12 digits with two decimal places,
        // and is labelled with the club's currency symbol.
        UISimpleKeyPad_Number.Info NumberKeypadInfo = new UISimpleKeyPad_Number.Info()
        {
            Min = 10,
            Max = 1000000000,
            MaxDigit = 12,
            IsDot = true,
            DotDigit = 2,
            Currency = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(Club.ClubNo)),
        };
        // Only the change handler does any work; the other two callbacks are empty.
        Singleton2<PopupManager3>.Instance.ShowVoucherKeypad(NumberKeypadInfo, OnClick_ChangeAssetsHandler, changeResult => { }, () => { }, ThemeMode.Auto);
    }

    /// <summary>
    /// 만료일 선택
    /// </summary>
    private void SelectExpireDate()
    {
        Singleton2<PopupManager3>.Instance.OpenDateTimeSelectPopup(DateTimeSelectPopup.DateTimePopupType.sendticket, DateTimeSelectPopup.TimeSlot.start, VoucherExpireDate.Value, 0, OnClickExpireDate);
    }

    private void OnClickExpireDate(long[] changeDate)
    {
        // A null result leaves the date and the command state unchanged; only the first element of
        // the array is used.
        if (changeDate != null)
        {
            VoucherExpireDate.Value = changeDate[0];
            // The same rule is applied when the chip value changes. For example, a date is set but
            // the chip is still 0, so the command stays disabled.
            ConfirmVoucherCommand.Enabled = (VoucherExpireDate != 0 && VoucherChip.Value != 0);
        }
            
    }

    private void OnVoucherExpireDateValueChanged(object sender, EventArgs e)
    {
        IsHideVoucherExpireDate.Value = VoucherExpireDate.Value == 0;
    }

    private void OnClick_ChangeAssetsHandler(StringLongPair changeResult)
    {
        VoucherChip.Value = changeResult.LongValue;
        ConfirmVoucherCommand.Enabled = (VoucherExpireDate != 0 && VoucherChip.Value != 0);
    }

    private void OnVoucherChipOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        IsHideVoucherChip.Value = VoucherChip.Value == 0;
    }
    #endregion

    #region 서버 요청
    private void SendMenuPermissionCheck()
    {
        _sendTicketMarker.MarkSetNext();
        NetworkHub.Sender.CheckClubMenuPermission(Club.ClubNo, "p11");
    }
    
    private void OnReqSendTicket(long _targetUserNo, int _targetUserClubNo, int voucher_type, long chip, long expire_date)
    {
        // Both numbers must be nonzero to target a specific member. If either is 0, the generic
        // send-ticket popup opens with the entered chip and expiry, and no request is sent here.
        if (_targetUserNo != 0 && _targetUserClubNo != 0)
        {
            ConfirmTicketRequest.Raise();
            NetworkHub.Sender.SendTicketPretestMemberDetail(Club.ClubNo, _targetUserNo, _targetUserClubNo, voucher_type);
        }
        else
        {
            Singleton2<PopupManager3>.Instance.OpenSendTicketPopup(Club.ClubNo, voucher_type, chip, expire_date, 0, 0, false);
        }
    }
    private void OnAfterSendTicket()
    {
        VoucherChip.Value = 0;
        VoucherExpireDate.Value = 0;
        ConfirmVoucherCommand.Enabled = false;
    }
    #endregion
}

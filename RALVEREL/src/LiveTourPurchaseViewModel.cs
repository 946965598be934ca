/*
 * Backs a live tour registration panel where the buy-in is paid either in LDollar or with a live
 * ticket. The constructor seeds both balances from the tour detail response. Each balance setter
 * also decides whether that payment type can cover the registration. OnMessage turns the selected
 * type and those flags into the status text and the register command's enabled state, and it runs
 * again after every selection change and balance refresh. Registering sends the choice to the
 * server; a successful reply requests the balance of the currency used, and that reply updates the
 * panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using DG.Tweening;
using RALVEREL;

public class LiveTourPurchaseViewModel : PanelViewModel, IPanelCommands
{
    public enum AmountType
    {
        LDollar,
        Ticket
        
    }

    public readonly ObsProperty<bool> IsEnableTicket = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsEnableRegisterLDollar = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsEnableRegisterTicket = new ObsProperty<bool>();
    public readonly ObsProperty<string> LDollar = new ObsProperty<string>();
    public readonly ObsProperty<string> Ticket = new ObsProperty<string>();
    public readonly ObsProperty<string> Eligible = new ObsProperty<string>();
    public readonly LabelViewModel Message = new LabelViewModel();
    /// <summary>
    /// Holds the selected AmountType by its name. OnMessage and OnRegister compare it against those
    /// names, so any other string matches neither check: OnMessage enables registering and
    /// OnRegister sends the LDollar choice.
    /// </summary>
    public readonly ObsProperty<string> SelectAmount = new ObsProperty<string>();
    private readonly SimpleCommand _registerCommand;
    private readonly SimpleCommand<string> _changeAmountCommand;
    
    private readonly int _tourNo;
    private readonly long _buyIn;

    public SimpleCommand RegisterCommand => _registerCommand;
    public SimpleCommand<string> ChangeAmountCommand => _changeAmountCommand;

    public LiveTourPurchaseViewModel(LiveTourPackets.P_Live_Tour_List_Detail_RES recv, IServiceContainer container, long pnViewID = -1) : base(container, pnViewID)
    {
        _tourNo = recv.live_tour_no;
        _buyIn = recv.buyin;
        
        // Set only here, from the detail response; nothing in this class changes it afterwards.
        IsEnableTicket.Value = recv.created_live_ticket;

        // Eligible shows the tour's buy-in, which is also the threshold SetLDollar compares the
        // balance against.
        Eligible.Value = NumberFormatting.FormatSignedChips(recv.buyin, false, ScalingMode.NotScaled);
        
        SetLDollar(recv.tdollar);
        SetTicket(recv.live_ticket);

        // LDollar is the initial selection.
        SelectAmount.Value = AmountType.LDollar.ToString();
        _registerCommand = new SimpleCommand(OnRegister);
        _changeAmountCommand = new SimpleCommand<string>(OnChange_Amount);
    }

    private void OnRegister()
    {
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnRegister");
        // The ticket flag is true only when Ticket is selected; every other selection registers
        // with LDollar.
        NetworkHub.Sender.RegisterLiveTour(_tourNo, SelectAmount.Value.Equals(AmountType.Ticket.ToString()));
    }
    
    protected override void OnStart()
    {
        base.OnStart();

        // OnMessage reads RegisterCommand, so it runs here, after the constructor has assigned the
        // command.
        OnMessage();

        _socketSubscriber
            .Subscribe<LiveTourPackets.P_Live_Tour_Register_RES>(OnRecv_Live_Tour_Register)
            .Subscribe<ProfileMessages.P_Get_Balance_RES>(OnRecv_GetBalanceRES);
    }

    private void OnMessage()
    {
        Message.Active = true;
        // Example: with a buy-in of 5000 and an LDollar balance of 4999, IsEnableRegisterLDollar
        // is false, so the insufficient-funds message shows and registration is disabled.
        if (SelectAmount.Value.Equals(AmountType.LDollar.ToString()) && !IsEnableRegisterLDollar)
        {
            Message.Text = Singleton2<LocalizationManager>.Instance.Translate("msg_Insufficient_td");
            Message.Color = NumberFormatting.ParseHexColor("#F0360B", "#000000FF");
            RegisterCommand.Enabled = false;
            return;
        }

        // Ticket selection checks only the ticket count, not IsEnableTicket.
        if (SelectAmount.Value.Equals(AmountType.Ticket.ToString()) && !IsEnableRegisterTicket)
        {
            Message.Text = Singleton2<LocalizationManager>.Instance.Translate("-200822");
            Message.Color = NumberFormatting.ParseHexColor("#F0360B", "#000000FF");
            RegisterCommand.Enabled = false;
            return;
        }

        // Reached when the selected type can be paid, or when the selection matches neither type
        // name.
        Message.Text = Singleton2<LocalizationManager>.Instance.Translate("liveevent_detail_comfirm_msg");
        Message.Color = NumberFormatting.ParseHexColor("#505963", "#000000FF");
        RegisterCommand.Enabled = true;
    }

    #region 서버 콜백

    private void OnRecv_Live_Tour_Register(LiveTourPackets.P_Live_Tour_Register_RES recvData)
    {
        switch (recvData.err_cd)
        {
            // These three codes each open a dedicated popup instead of the generic error dialog;
            // the first one opens identity verification only when Yes is chosen.
            case ErrorCode2.no_error_value_1:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_live_register")
                    , Singleton2<LocalizationManager>.Instance.Translate("msg_not_verified"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_verify_id"),
                    null,
                    (result_cancel, datas) =>
                    {
                        if (result_cancel == YesNoUnknown.Yes)
                        {
                            Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                break;
            case ErrorCode2.no_error_value_2:
                Singleton2<PopupManager3>.Instance.ShowMembershipRequired(Singleton2<LocalizationManager>.Instance.Translate("title_live_register"));
                break;
            case ErrorCode2.no_error_value_3:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_live_register")
                    , Singleton2<LocalizationManager>.Instance.Translate("msg_live_reg_off"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                    null, null, null, SizeCategory.Small, PopupCode.Common);
                break;
            // On success, only the balance of the currency that was charged is refreshed;
            // OnRecv_GetBalanceRES handles the reply.
            case ErrorCode2.no_error:
                //ticket
                NetworkHub.Sender.GetBalance(recvData.buyin_ticket ? CurrencyFlags.live_ticket : CurrencyFlags.tdollar);
                break;
            default:
                // Any other code goes to the shared error popup, tagged with this method's name.
                ErrorPopups.ShowErrorCode(recvData.err_cd, System.Reflection.MethodBase.GetCurrentMethod()?.Name, -1, GCKey, recvData.code);
                break;
        }
    }
    
    private void OnRecv_GetBalanceRES(ProfileMessages.P_Get_Balance_RES recv)
    {
        if (recv.err_cd != ErrorCode2.no_error)
            return;
        // Entries for other currency kinds are skipped. OnMessage then re-evaluates the status
        // using the new balances.
        foreach (var d in recv.datas)
        {
            if (d.curr_ty == ItemKind.tdollar)
            {
                SetLDollar(d.value);
            }
            else if (d.curr_ty == ItemKind.live_ticket)
            {
                SetTicket(d.value);
            }
        }
            
        OnMessage();
    }

    #endregion
    
    private void OnChange_Amount(string value)
    {
        SelectAmount.Value = value;
        OnMessage();
    }

    private void SetLDollar(long amount)
    {
        LDollar.Value = NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled);
        // Exactly the buy-in counts as enough: an amount equal to _buyIn enables LDollar
        // registration.
        IsEnableRegisterLDollar.Value = amount >= _buyIn;
    }

    
    private void SetTicket(long count)
    {
        // Counts above 1 use the plural label, and 0 and 1 use the singular one. For example, 3
        // gives label_tickets and 1 gives label_ticket.
        if (count > 1)
        {
            var str = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tickets"), NumberFormatting.FormatGroupedLong(count));
            Ticket.Value = str;
        }
        else
        {
            var str = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), NumberFormatting.FormatGroupedLong(count));
            Ticket.Value = str;
        }
        // Any positive count allows ticket registration, whatever the buy-in.
        IsEnableRegisterTicket.Value = count > 0;
    }
}

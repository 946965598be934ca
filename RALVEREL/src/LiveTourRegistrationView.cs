/*
 * Builds the bindable state for one live event's detail panel from a single detail response and
 * turns user clicks into prompts or network requests. The constructor copies the response into
 * observable properties and wires the commands. OnStart subscribes to register and cancel
 * responses, which flip IsRegister and the cancel command's Enabled flag. Registering runs a fixed
 * chain of checks (open, remaining time, membership, identity review, package state) and ends by
 * raising ConfirmRequest or BravonorInstallRequest. Cancelling asks for confirmation, sends the
 * cancel request, and finishes in OnResCancelRegister.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using System;
using System.Reflection;
using UnityEngine;
using RALVEREL;

/// <summary>
/// View model for a live event's detail panel: registration, identity-check prompts, cancelling and
/// the venue map.
/// </summary>
public class LiveTourRegistrationView : PanelViewModel, IPanelCommands
{
    /// <summary>
    /// Display text only: either formatted buy-in chips or a translated label, chosen once in the
    /// constructor.
    /// </summary>
    public readonly ObsProperty<string> Eligible = new ObsProperty<string>();
    public readonly ObsProperty<string> StartTime = new ObsProperty<string>();
    public readonly ObsProperty<string> Venue = new ObsProperty<string>();
    public readonly ObsProperty<string> VenueUrl = new ObsProperty<string>();
    public readonly ObsProperty<string> MapImageUrl = new ObsProperty<string>();
    public readonly ObsProperty<string> Brand = new ObsProperty<string>();
    /// <summary>
    /// Seeded from the detail response; the two socket handlers change only this one of the
    /// observable properties afterwards.
    /// </summary>
    public readonly ObsProperty<bool> IsRegister = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsEnableRegister = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsCantRegisterByRemainTime = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsBRAVONORPlusAccount = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsBRAVONORPlusBuy = new ObsProperty<bool>();

    /// <summary>
    /// Held in a field so both the constructor and OnResRegister can set its Enabled flag.
    /// </summary>
    private readonly SimpleCommand _unRegisterCommand;
    private readonly InteractionRequest _confirmRequest;

    /// <summary>
    /// Read by the cancel lambda at click time, so assigning it after the lambda is created still
    /// sends the right event number.
    /// </summary>
    private int _tourNo;
    /// <summary>
    /// Set once from the detail response and never refreshed here, so a review finished elsewhere
    /// is not seen until a new instance is built.
    /// </summary>
    private ReviewStatus _kycState;

    public LiveTourRegistrationView(LiveTourPackets.P_Live_Tour_List_Detail_RES x, IServiceContainer container, long kind = -1)
        : base(container, kind)
    {
        // Shows the buy-in only when registration is open; otherwise it shows a "not available"
        // label.
        Eligible.Value = x.enable_register ? NumberFormatting.FormatSignedChips(x.buyin, false, ScalingMode.NotScaled) : Singleton2<LocalizationManager>.Instance.Translate("label_pre_reg_not");
        StartTime.Value = TimeHelpers.FormatUnixLongWeekdayTime(x.start_time);
        Venue.Value = x.venue;
        VenueUrl.Value = x.venue_map_url;
        MapImageUrl.Value = x.map_image_file_name;
        Brand.Value = x.brand_2;
        IsRegister.Value = x.registered;
        IsEnableRegister.Value = x.enable_register;
        IsCantRegisterByRemainTime.Value = x.cant_register_by_remain_time;
        IsBRAVONORPlusAccount.Value = x.isWSOPplusExists;
        IsBRAVONORPlusBuy.Value = x.is_wsopplus_buy;

        RegisterCommand = new SimpleCommand(OnClickRegister);
        // Cancelling always goes through a Yes/No box first; No or any other code closes it and
        // sends nothing.
        _unRegisterCommand = new SimpleCommand(() =>
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_live_unregister"), Singleton2<LocalizationManager>.Instance.Translate("msg_td_unregister"),
                                         Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, (code, data) =>
                                            {
                                                if (code == YesNoUnknown.Yes)
                                                {
                                                    // The wait popup is shown before the request is
                                                    // sent, so the user cannot act again while the
                                                    // cancel is pending.
                                                    Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnUnRegister");
                                                    // 토너먼트 등록취소 REQ
                                                    NetworkHub.Sender.CancelLiveTour(_tourNo);
                                                }
                                            }, null, SizeCategory.Small, PopupCode.Common);
        });

        MapInfoCommand = new SimpleCommand(() =>
        {
            // Opens the map URL as it stands at click time, which is the venue_map_url copied in
            // the constructor.
            ApiClient.OpenExternalUrl(VenueUrl.Value);
        });
        _confirmRequest = new InteractionRequest(this);
        // Both interaction requests use this view model as sender; the register flow raises one or
        // the other, never both.
        BravonorInstallRequest = new InteractionRequest(this);
        // Cancelling is enabled only when err_cd differs from no_error_value_1.
        _unRegisterCommand.Enabled = ErrorCode2.no_error_value_1 != x.err_cd;
        _tourNo = x.live_tour_no;
        _kycState = x.kyc_state;
    }

    public SimpleCommand UnRegisterCommand
    {
        get { return _unRegisterCommand; }
    }

    public InteractionRequest ConfirmRequest
    {
        get { return _confirmRequest; }
    }

    public InteractionRequest BravonorInstallRequest { get; }

    public SimpleCommand RegisterCommand { get; }

    public SimpleCommand MapInfoCommand { get; }

    protected override void OnStart()
    {
        base.OnStart();
        // Responses are handled only after OnStart, so a response that arrives before the panel
        // starts does not update this state.
        _socketSubscriber.Subscribe<LiveTourPackets.P_Live_Tour_Register_RES>(OnResRegister)
                         .Subscribe<LiveTourPackets.P_Live_Tour_Cancel_RES>(OnResCancelRegister);
    }
    
    /// <summary>
    /// Checks run in a fixed order and each failing check shows one message and returns, so at most
    /// one popup appears per click.
    /// </summary>
    void OnClickRegister()
    {
        // Registration closed, or a late package buy, gets the generic "registration off" message
        // before the remaining-time message.
        if (!IsEnableRegister || (IsCantRegisterByRemainTime && IsBRAVONORPlusBuy))
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_live_register"), Singleton2<LocalizationManager>.Instance.Translate("msg_live_reg_off"),
                                               Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, null, null, SizeCategory.Small, PopupCode.Common);
            return;
        }
        // Reached only when registration is open and there is no package buy. Example: enable
        // true, remain-time true, package buy false skips the first branch and shows this message.
        if (IsCantRegisterByRemainTime)
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_live_register"), Singleton2<LocalizationManager>.Instance.Translate("-200927"),
                                            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, null, null, SizeCategory.Small, PopupCode.Common);
            return;
        }

        // An active membership is required before the identity-check state is looked at.
        if (Singleton2<UserAccount>.Instance.GetActiveMembership() == 0)
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipRequired(Singleton2<LocalizationManager>.Instance.Translate("title_live_register"));

            return;
        }

        // Review in progress only informs the user. No review or a rejected review offers to start
        // verification. Any other state may proceed.
        switch (_kycState)
        {
            case ReviewStatus.review:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_live_register"), Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_pending"),
                                                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);
                return;
            case ReviewStatus.none:
            case ReviewStatus.reject:
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_live_register"), Singleton2<LocalizationManager>.Instance.Translate("msg_not_verified"),
                   Singleton2<LocalizationManager>.Instance.Translate("btn_verify_id"), null, (code, data) =>
                   {
                        if (code == YesNoUnknown.Yes)
                        {
                            Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(false);
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                return;
            default:
                // && binds tighter than ||. A package buy without a package account, or a package
                // account that is already registered, goes to the install prompt instead of the
                // confirm prompt.
                if (IsBRAVONORPlusBuy && !IsBRAVONORPlusAccount || IsBRAVONORPlusAccount && IsRegister)
                {
                    BravonorInstallRequest.Raise();
                    return;
                }
                // No register request is sent in this class; raising ConfirmRequest only hands the
                // choice to whatever handles that request.
                ConfirmRequest.Raise();
                break;
        }
    }

    /// <summary>
    /// Success marks the event as registered without reloading the detail, so the other properties
    /// keep their constructor values.
    /// </summary>
    void OnResRegister(LiveTourPackets.P_Live_Tour_Register_RES packet)
    {
        // A failed registration is ignored silently here, unlike a failed cancel.
        if (packet.err_cd != ErrorCode2.no_error)
            return;

        IsRegister.Value = true;
        // The server's response decides whether cancelling is allowed after registering.
        _unRegisterCommand.Enabled = packet.enable_cancel;
    }

    void OnResCancelRegister(LiveTourPackets.P_Live_Tour_Cancel_RES packet)
    {
        if (packet.err_cd != ErrorCode2.no_error)
        {
            // The handler's own name comes from reflection and is passed with the error code; the
            // null-conditional gives null if no method is found.
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod()?.Name, -1, -1L, "");
            return;
        }

        // Clearing this flag is the only panel change on a successful cancel; the panel stays
        // open.
        IsRegister.Value = false;
        // 토너먼트 창 유지한다
        NetworkHub.Sender.GetBalance(CurrencyFlags.live_ticket);  // 서버 갱신 요청
        // The completion message is shown only after a successful cancel, never on the error path.
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_td_unregister_completed"), MessageBoxKind.Confirm, -1L);
    }
}

/*
 * Backs the nickname change panel. On construction it seeds the current nickname, diamond balance
 * and membership from the user account and asks the server whether a change is allowed, repeating
 * that query whenever membership or diamonds update. The server's pre-check reply sets
 * ChangeState, the cost and the balance, and for a time limit it also sets the next allowed date.
 * ChangeNickName trims and validates the entered name, checks it through the HTTP account API and
 * then sends the change over the socket. The change reply updates the account, shows a
 * confirmation, refreshes the jewel balance and closes the panel.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using System;
using RALVEREL;
using System.Runtime.CompilerServices;
using Loxodon.Log;
using msVMHolder = NicknameChangeViewModel;
/// <summary>
/// 닉네임 변경
/// </summary>
public class NicknameChangeViewModel : PanelViewModel
{
    /// <summary>
    /// The four outcomes of the server pre-check that the view can show; only
    /// OnNicknameChangeBeforeResponse sets which one applies.
    /// </summary>
    public enum NicknameChangeState
    {
        Change,
        NeedMembership,
        NeedDiamond,
        LimitTime,
    }
    public readonly RALVEREL.ObsProperty<string> NickName = new RALVEREL.ObsProperty<string>();
    public readonly RALVEREL.ObsProperty<long> AvailableDiamonds = new RALVEREL.ObsProperty<long>();
    public readonly RALVEREL.ObsProperty<long> CostDiamond = new RALVEREL.ObsProperty<long>();
    public readonly RALVEREL.ObsProperty<NicknameChangeViewModel.NicknameChangeState> ChangeState = new RALVEREL.ObsProperty<NicknameChangeViewModel.NicknameChangeState>();
    /// <summary>
    /// Next allowed change time as sent by the server; it is set only for the LimitTime state.
    /// </summary>
    public readonly RALVEREL.ObsProperty<long> LimitDateTime = new RALVEREL.ObsProperty<long>();
    public readonly RALVEREL.ObsProperty<TicketTier> MemberShip = new RALVEREL.ObsProperty<TicketTier>();
    public readonly SimpleCommand GetMembershipCommand;
    public readonly SimpleCommand GetDiamondCommand;
    public readonly SimpleCommand ChangeNickNameCommand;
    /// <summary>
    /// Nickname at construction, used to reject a request that would not change the name; it is not
    /// updated here, and the panel closes after a successful change.
    /// </summary>
    private readonly string _oldNickName;
    public NicknameChangeViewModel(IServiceContainer container) : base(container, -1L)
    {
        // Both socket replies are subscribed before the pre-check request goes out below, so its
        // response has a handler.
        this._socketSubscriber.Subscribe<ProfileMessages.P_Profile_Nickname_Change_Before_RES>(new Action<ProfileMessages.P_Profile_Nickname_Change_Before_RES>(this.OnNicknameChangeBeforeResponse))
            .Subscribe<ProfileMessages.P_Profile_Nickname_Change_RES>(new Action<ProfileMessages.P_Profile_Nickname_Change_RES>(this.OnNicknameChangeResponse));

        this.GetMembershipCommand = new SimpleCommand(new Action(this.OnGetMembership));
        this.GetDiamondCommand = new SimpleCommand(new Action(this.OnGetDiamond));
        this.ChangeNickNameCommand = new SimpleCommand(new Action(this.ChangeNickName));

        // NickName and _oldNickName start from the same account value.
        this.NickName.Value = this._oldNickName = Singleton2<UserAccount>.Instance.GetNickname();
        this.AvailableDiamonds.Value = Singleton2<UserAccount>.Instance.GetJewelBalance();
        this.MemberShip.Value = Singleton2<UserAccount>.Instance.GetActiveMembership();

        // The pre-check is sent once now, and the two registrations repeat it on membership or
        // diamond updates; UnsubscribeAll undoes them with the same handler.
        this.RequestChangeInfo(null);
        EventRouter.Register(true, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(this.RequestChangeInfo));
        EventRouter.Register(true, SignalNames.UpdateDai, new NamedSignal.SignalHandler(this.RequestChangeInfo)); 
        // 다이아는 소비될 수 있으니 갱신되면 다시 체크해야함.
    }

    private void OnGetDiamond()
    {
        // A diamond purchase starts with a PurchaseBefore request, and nothing else happens
        // locally.
        NetworkHub.Sender.PurchaseBefore();
    }

    private async void ChangeNickName()
    {//닉네임 변경 요청
        // Only trailing whitespace is stripped, and the result is written back to NickName so the
        // bound field shows the trimmed name; leading spaces stay.
        this.NickName.Value = RALVEREL.ObsProperty<string>.ImplicitToValue(this.NickName).TrimEnd();
        // If the validator rejects the name, nothing further happens in this method.
        if (StringValidator.IsValidNickname(RALVEREL.ObsProperty<string>.ImplicitToValue(this.NickName)))
        {
            // This is an ordinal, case-sensitive comparison. With an original of Hero, input "Hero
            // " trims to Hero and gets the same-nickname warning, while hero proceeds.
            if (this._oldNickName.Equals(RALVEREL.ObsProperty<string>.ImplicitToValue(this.NickName)))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_same_nickname"),
                    MessageBoxKind.Warning);
            }
            else
            {
                // The HTTP name check runs first. The socket change request goes out only when
                // that call succeeds and TryHandleErrorCode returns true for its result.
                var resp = await ApiClient.AccountApi.CheckNickName2.CheckNickNameAsync(RALVEREL.ObsProperty<string>.ImplicitToValue(this.NickName),
                    Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(),
                    true);

                if (resp.IsSucceeded)
                {
                    if (ErrorPopups.TryHandleErrorCode(resp.Resp.result, resp.Resp.Code, ""))
                        NetworkHub.Sender.ChangeProfileNickname(RALVEREL.ObsProperty<string>.ImplicitToValue(this.NickName));
                }
                else
                {
                    // A failed call shows an API error by its error type and sends nothing.
                    Singleton2<PopupManager3>.Instance.ShowApiError((int) resp.ErrorType);
                }
            }
        }
    }

    private void SendClose()
    {
        Singleton2<PopupManager3>.Instance.SendClosePopup();
    }

    private void OnNicknameChangeBeforeResponse(ProfileMessages.P_Profile_Nickname_Change_Before_RES response)
    {
        switch (response.err_cd)
        {//[ErrorCodeDefine][0]성공,[1]멤버쉽없음,[2]다이아없음,[3]기간 내 변경 여러번 요청
            case 0:
                this.ChangeState.Value = NicknameChangeViewModel.NicknameChangeState.Change;
                break;
            case ErrorCode2.no_error_value_1:
                this.ChangeState.Value = NicknameChangeViewModel.NicknameChangeState.NeedMembership;
                break;
            case ErrorCode2.no_error_value_2:
                this.ChangeState.Value = NicknameChangeViewModel.NicknameChangeState.NeedDiamond;
                break;
            case ErrorCode2.no_error_value_3:
                this.ChangeState.Value = NicknameChangeViewModel.NicknameChangeState.LimitTime;
                LimitDateTime.Value = response.next_change_dt;
                break;

            // Any other code shows an error and returns before the balance and cost are copied, so
            // those values and ChangeState keep what they held before.
            default:
                ErrorPopups.ShowErrorCode(response.err_cd,
                    System.Reflection.MethodBase.GetCurrentMethod()?.Name);
                return;
        }
        // Balance and cost are refreshed for every recognised state, not only for Change.
        this.AvailableDiamonds.Value = response.my_jewel;
        this.CostDiamond.Value = response.cost_jewel;
    }

    private void RequestChangeInfo(HSVariant2 signalValue)
    {
        NetworkHub.Sender.ChangeNicknameBefore();
    }

    private void OnNicknameChangeResponse(ProfileMessages.P_Profile_Nickname_Change_RES response)
    {//닉네임 변경 완료.
        // The network wait is hidden before the error check so that it is dismissed on both paths.
        Singleton2<PopupManager3>.Instance.HideNetworkWait(false);

        if (response.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(response.err_cd, System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L,
                response.code);
            return;
        }

        // On success the new name is stored on the account, a confirmation is shown, the jewel
        // balance is requested because diamonds may have been spent, and the panel closes.
        Singleton2<UserAccount>.Instance.UpdateNickname(response.new_nickname);
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_change_complete"),
            MessageBoxKind.Confirm);
        NetworkHub.Sender.GetBalance(CurrencyFlags.jewel);
        CloseAndDispose();
    }

    private void RetryChangeNickName()
    {
        ChangeNickName();
    }

    private void OnGetMembership()
    {//멤버십 클릭
        // Choosing membership only closes the popup here.
        Singleton2<PopupManager3>.Instance.SendClosePopup();
    }

    private void OnAppleLinkNicknameResponse(ProfileMessages.P_Profile_Nickname_Change_RES response)
    {
        Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
        if (response.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(response.err_cd,
                System.Reflection.MethodBase.GetCurrentMethod().Name, -1, -1L, response.code);
            return;
        }
        Singleton2<UserAccount>.Instance.SetNickname(response.new_nickname);
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                    Singleton2<LocalizationManager>.Instance.GetLocalizedText("Sign in with Apple login has completed."),
                    MessageBoxKind.Confirm);
        NetworkHub.Sender.GetBalance(CurrencyFlags.jewel);
        CloseAndDispose();
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        // Passing false with the same signal names and handler method pairs these calls with the
        // true registrations in the constructor.
        EventRouter.Register(false, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(this.RequestChangeInfo));
        EventRouter.Register(false, SignalNames.UpdateDai, new NamedSignal.SignalHandler(this.RequestChangeInfo));
    }
}

/*
 * Runs a nickname integration flow built from a login response. The constructor rejects any
 * response carrying an error code, picks a mode from popup2 and an opening panel from popup1, and
 * wires one command per step. Each Continue command sends a step through
 * ConnectionsIntegrationNickname, which always passes the stored _preVdbUserKey. The command then
 * either moves on by setting SelectPanelName or finishes by resuming login with the returned
 * access token. The three nickname properties carry values between panels, and a later login
 * response from the socket closes and disposes the view model.
 */
using System;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using UnityEngine;
using IntegrationApi = ApiClient.AccountApi.IntegrationApi;

public class IntegrationViewModel : PanelHostBase<IntegrationViewModel.IntegrationPanel>
{
    public enum IntegrationMode
    {
        None = 0,
        Change = 1,
        Choose = 2,
        ResetPassword = 3,
    }

    public enum IntegrationPanel
    {
        Welcome = 0,
        ChangeNick = 1,
        ChooseNick = 2,
        Confirm = 3,
        End = 4,
    }

    public readonly ObsProperty<string> ChooseNickName = new(string.Empty);
    public readonly ObsProperty<string> ChangeNickName = new(string.Empty);
    public readonly ObsProperty<string> ConfirmNickName = new(string.Empty);
    public readonly NickSelectorPanel ChooseVM;

    public readonly SimpleCommand ContinueWelcomeCommand;
    public readonly SimpleCommand ContinueChangeCommand;
    public readonly SimpleCommand ContinueConfirmCommand;

    public readonly ProfileImage ProfileImageData;

    /// <summary>
    /// Decides which panel follows Welcome, how back navigation leaves ChangeNick, and whether
    /// Welcome ends in a login, a nickname panel or the password reset popup.
    /// </summary>
    private IntegrationMode _integration;

    /// <summary>
    /// Sent with every IntegrateAsync call and handed to the password reset view model.
    /// </summary>
    private readonly string _preVdbUserKey;

    public IntegrationMode Integration
    {
        get => _integration;
        set => Set(ref _integration, value);
    }

    public IntegrationViewModel(IServiceContainer container, ProfileMessages.P_CONN_Login_V2_RES loginV2Res) : base(container, -1L)
    {
        // Any error code other than no_error_value_1 aborts construction before UserData,
        // membership or the nickname JSON are read.
        if (loginV2Res.err_cd != ErrorCode2.no_error_value_1)
        {
            throw new Exception(
                $"GGPassIntegrationViewModel P_CONN_Login_V2_RES err_cd:{loginV2Res.err_cd}");
        }

        ProfileImageData = new ProfileImage(loginV2Res.UserData, loginV2Res.membership);
        _preVdbUserKey = loginV2Res.pre_vdb_user_key;
        ChooseVM = new NickSelectorPanel(container, loginV2Res.selectable_nicknames_json,
            loginV2Res.UserData.avatar_url, loginV2Res.UserData.avatar_ty, loginV2Res.membership);

        ContinueWelcomeCommand = new SimpleCommand(ContinueWelcome);
        ContinueChangeCommand = new SimpleCommand(ContinueChange);
        ContinueConfirmCommand = new SimpleCommand(ContinueConfirm);

        // The choose command belongs to the selector but is handled here, and it is created
        // disabled.
        ChooseVM.ContinueChooseCommand = new SimpleCommand(ContinueChoose) { Enabled = false };
        
        // Any popup2 value other than 12, 13 or 3 gives None, and None makes ContinueWelcome
        // resume login at once.
        switch (loginV2Res.popup2)
        {
            case 12:
                Integration = IntegrationMode.Choose;
                break;
            case 13:
                Integration = IntegrationMode.Change;
                break;
            case 3:
                Integration = IntegrationMode.ResetPassword;
                break;
            default:
                Integration = IntegrationMode.None;
                break;
        }

        // Without the Welcome panel, UpdateBySignal sets a panel only for Change or Choose, so
        // ResetPassword and None select none here.
        if (loginV2Res.popup1 == 1)
        {
            SelectPanelName = IntegrationPanel.Welcome.ToString();
        }
        else
        {
            UpdateBySignal();
        }
        
        // A second login response means login went ahead by another path, so this flow is torn
        // down.
        _socketSubscriber.Subscribe<ProfileMessages.P_CONN_Login_V2_RES>(OnLogin);
    }

    private void OnLogin(ProfileMessages.P_CONN_Login_V2_RES loginV2Res)
    {
        CloseAndDispose();
    }

    private void UpdateBySignal()
    {
        switch (Integration)
        {
            case IntegrationMode.Change:
                SelectPanelName = IntegrationPanel.ChangeNick.ToString();
                break;
            case IntegrationMode.Choose:
                SelectPanelName = IntegrationPanel.ChooseNick.ToString();
                break;
        }
    }

    /// <summary>
    /// Back from ChangeNick returns to ChooseNick when the user came through the selector. Welcome,
    /// ChooseNick and End ignore back, and any other panel value throws.
    /// </summary>
    protected override void GoBackPanel()
    {
        switch (Panel.Value)
        {
            case IntegrationPanel.ChangeNick:
                if (Integration == IntegrationMode.Choose)
                {
                    SelectPanelName = IntegrationPanel.ChooseNick.ToString();
                    return;
                }
                base.GoBackPanel();
                return;
            case IntegrationPanel.Confirm:
                base.GoBackPanel();
                return;
            case IntegrationPanel.Welcome:
            case IntegrationPanel.ChooseNick:
            case IntegrationPanel.End:
                return;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    protected override void OnShowPanel()
    {
        base.OnShowPanel();
        // Clears the typed nickname each time ChangeNick opens, so no stale input reaches
        // ContinueChange or the branch test in ContinueConfirm.
        if (Panel.Value == IntegrationPanel.ChangeNick)
        {
            ChangeNickName.Value = string.Empty;
        }
    }

    /// <summary>
    /// Clearing ChangeNickName sends ContinueConfirm down the plain IntegrationChoose branch unless
    /// a new name is typed afterwards. An option value of 1 asks for a typed change first, and any
    /// other value goes straight to Confirm.
    /// </summary>
    private void ContinueChoose()
    {
        ChooseNickName.Value = ChooseVM.SelectNick.Value;
        ConfirmNickName.Value = ChooseVM.SelectNick.Value;
        ChangeNickName.Value = string.Empty;
        SelectPanelName = ChooseVM.GetSelectedOpOrZero() == 1
            ? IntegrationPanel.ChangeNick.ToString()
            : IntegrationPanel.Confirm.ToString();
    }

    private async void ContinueChange()
    {
        // Trailing spaces are removed, so "Nick  " becomes "Nick" and whitespace-only input ends
        // as empty and sends no request.
        ChangeNickName.Value = ChangeNickName.Value.TrimEnd();
        
        if (string.IsNullOrEmpty(ChangeNickName.Value))
            return;
        
        var resp = await ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep.CheckNickName,
            ChangeNickName.Value);

        // Null means the check failed and an error was already shown, so the panel stays on
        // ChangeNick.
        if (resp == null)
            return;
        
        SelectPanelName = IntegrationPanel.Confirm.ToString();
        ConfirmNickName.Value = ChangeNickName.Value;
    }
    
    private async void ContinueConfirm()
    {
        IntegrationApi.IntegrationResponse resp;
        // With a typed name and no selection it sends IntegrationChange; with both it sends
        // IntegrationChooseChange carrying both names; with no typed name it sends
        // IntegrationChoose with the chosen nickname.
        if (!string.IsNullOrWhiteSpace(ChangeNickName.Value))
        {
            if (ChooseVM.SelectNick.Value == null)
            {
                resp = await ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep.IntegrationChange,
                    ChangeNickName.Value);
            }
            else
            {
                resp = await ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep.IntegrationChooseChange,
                    ChooseVM.SelectNick.Value,
                    ChangeNickName.Value);
            }
        }
        else
        {
            resp = await ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep.IntegrationChoose,
                ChooseNickName.Value);
        }

        // Login resumes only on result 0, and any other outcome leaves the Confirm panel open.
        if (resp != null && resp.result == 0)
        {
            SocialAccountLogin(resp.accessToken);
        }
    }

    private async void ContinueWelcome()
    {
        // The Welcome step is sent with an empty nickname, and only a non-null response moves the
        // flow on.
        var resp = await ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep.IntegrationEnd, string.Empty);
        
        if (resp != null)
        {
            switch (Integration)
            {
                case IntegrationMode.Change:
                    SelectPanelName = IntegrationPanel.ChangeNick.ToString();
                    break;
                case IntegrationMode.Choose:
                    SelectPanelName = IntegrationPanel.ChooseNick.ToString();
                    break;
                case IntegrationMode.ResetPassword:
                    // This panel is closed before the password reset popup is shown with the same
                    // user key.
                    CloseAndDispose();
                    Singleton2<PopupManager3>.Instance.ShowGgpassResetPassword(new LoginPasswordChangeViewModel(
                        ContextHelper.GetServiceContainer(), string.Empty, _preVdbUserKey, string.Empty));
                    break;
                default:
                    SocialAccountLogin(resp.accessToken);
                    break;
            }
        }
    }
    
    /// <summary>
    /// Returns null when the transport fails, after showing the API error, or when
    /// TryHandleErrorCode rejects the result code. Every caller treats null as a stop.
    /// </summary>
    private async UniTask<IntegrationApi.IntegrationResponse> ConnectionsIntegrationNickname(IntegrationApi.IntegrationStep step,
        string nickName, string nickNameChange = "")
    {
        var result = await IntegrationApi.IntegrateAsync(step, _preVdbUserKey, nickName, nickNameChange, true);
        if (!result.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)result.ErrorType);
            return null;
        }

        return ErrorPopups.TryHandleErrorCode(result.Resp.result, result.Resp.code, "", null, "") ? result.Resp : null;
    }

    private void SocialAccountLogin(string accessToken)
    {
        // Forget starts the login without awaiting it, so this method returns before login
        // completes.
        Singleton2<LoginManager>.Instance.ResumeLoginWithToken(accessToken, false).Forget();
    }
}

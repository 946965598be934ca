/*
 * Holds the state and commands of the signup screen: nickname, referral code, country, and the
 * avatar chosen through a default page or a custom avatar page. The constructor prefills these
 * from the user account and the country data. It also wires handlers that keep the button index,
 * the avatar preview and the signup command's enabled state in step with the default page. The
 * signup command validates the input, posts the account update, then resumes login with the
 * returned token. A login response or a close request from the default page closes and disposes
 * the view model.
 */
using System;
using Cysharp.Threading.Tasks;
using RALVEREL;
using RALVEREL.CyveRel.Avatar;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using Newtonsoft.Json.Linq;
using SimpleCommand = Loxodon.Framework.Commands.SimpleCommand;

public class SignupViewModel : PanelHostBase<AvatarPageState>
{
    public ObsProperty<string> NickName = new(string.Empty);
    public ObsProperty<string> ReferralCode = new(string.Empty);
    public ObsProperty<string> CountryCode = new(string.Empty);
    public ObsProperty<string> CountryName = new(string.Empty);

    public ObsProperty<AvatarUpdateData> SelectAvatar = new();
    public ObsProperty<int> ButtonIndex = new(0);
    public readonly SimpleCommand SignupUpdateAccountCommand;
    public readonly AvatarSelectPage DefaultVM;
    public readonly CustomAvatarViewModel CustomVM;
    public readonly AvatarViewModel Avatar = new();
    /// <summary>
    /// Key passed both to the default avatar page and to the signup API call.
    /// </summary>
    private readonly string _preVdbUserKey;
    public SignupViewModel(IServiceContainer container, string preVdbUserKey) : base(container)
    {
        _preVdbUserKey = preVdbUserKey;
        DefaultVM = new AvatarSelectPage(container, AccountCreateState.SignUp, preVdbUserKey, string.Empty);
        CustomVM = new CustomAvatarViewModel(container);

        SignupUpdateAccountCommand = new SimpleCommand(SignupUpdatdeAccount);
        NickName.Value = String.Empty;
        CountryCode.Value = Singleton2<UserAccount>.Instance.GetApiCountryCode();
        // Prefilled from the stored referrer; a null or whitespace referrer becomes an empty code.
        ReferralCode.Value = string.IsNullOrWhiteSpace(Singleton2<UserAccount>.Instance.ReferrerId)
            ? string.Empty
            : Singleton2<UserAccount>.Instance.ReferrerId;
        // Falls back to the translated unknown-country label when the code is not found in the
        // country list.
        CountryName.Value = FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(ObsProperty<string>.ImplicitToValue(CountryCode), out CountryInfo info) ? info.Name : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");

        SelectAvatar.ValueChanged += (sender, args) =>
        {
            // Every avatar change rebuilds the profile preview with no ticket tier.
            Avatar.ProfileImageData.Value = new ProfileImage(SelectAvatar.Value, TicketTier.none);
        };

        // Assigned after the handler above is attached, so a change event here also updates the
        // preview with the default avatar (id 0).
        SelectAvatar.Value = new AvatarUpdateData() { avatarId = 0, avatarUrl = string.Empty, avatarType = AvatarKind.def };
        DefaultVM.SelectAvatar = SelectAvatar;

        SelectPanelName = AvatarPageState.Default.ToString();
        Panel.ValueChanged += (sender, args) =>
        {
            // On panel 0 the index is the default page's current tab; on any other panel it is 6
            // plus the panel value, e.g. panel 2 gives 8.
            ButtonIndex.Value = Panel.Value == 0 ? (int)DefaultVM.CurTab.Value : 6 + (int)Panel.Value;
        };


        // Same formula as the panel handler, so the index follows a change of either the panel or
        // the tab.
        DefaultVM.CurTab.ValueChanged += (sender, args) =>
        {
            ButtonIndex.Value = Panel.Value == 0 ? (int)DefaultVM.CurTab.Value : 6 + (int)Panel.Value;
        };

        // Initial sync; the handler below keeps the command enabled only while the default page
        // reports a selection.
        SignupUpdateAccountCommand.Enabled = ObsProperty<bool>.ImplicitToValue(DefaultVM.IsSelect);

        DefaultVM.IsSelect.ValueChanged += (sender, args) =>
        {
            SignupUpdateAccountCommand.Enabled = ObsProperty<bool>.ImplicitToValue(DefaultVM.IsSelect);
        };

        // A login V2 response ends this screen.
        _socketSubscriber.Subscribe<ProfileMessages.P_CONN_Login_V2_RES>(OnLoginV2Response);
        
        DefaultVM.ClosePopupRequest.Raised += OnClose;
    }

    private void OnClose(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }

    private void OnLoginV2Response(ProfileMessages.P_CONN_Login_V2_RES res)
    {
        CloseAndDispose();
    }

    /// <summary>
    /// Trailing whitespace is trimmed before validation, and an invalid nickname stops the command
    /// without a message.
    /// </summary>
    private async void SignupUpdatdeAccount()
    {
        NickName.Value = NickName.Value.TrimEnd();
        if (!StringValidator.IsValidNickname(ObsProperty<string>.ImplicitToValue(this.NickName)))
            return;
        int length = this.ReferralCode.Value.Length;
        // The referral code must be empty or at least 8 characters: a length of 5 shows a warning
        // and stops, while 0 or 8 passes on.
        if (length > 0 && length < 8)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_refer_a_friend_register_error2"), MessageBoxKind.Warning, -1L);
            return;
        }
        
        // The avatar kind is sent as a byte together with the avatar id taken from the current
        // selection.
        var updateResult = await ApiClient.AccountApi.SignupUpdateAccountApi.PostAsync(_preVdbUserKey, ObsProperty<string>.ImplicitToValue(this.ReferralCode),
            ObsProperty<string>.ImplicitToValue(this.NickName), (byte) this.SelectAvatar.Value.avatarType, this.SelectAvatar.Value.avatarId, true);
        if (!updateResult.IsSucceeded)
        {
            // Transport-level failure: shows the API error and stops.
            Singleton2<PopupManager3>.Instance.ShowApiError((int)updateResult.ErrorType);
            return;
        }
        // A false result from the error-code handler stops here, before any account state is
        // written.
        if (!ErrorPopups.TryHandleErrorCode(updateResult.Resp.result, updateResult.Resp.Code, "", null, ""))
        {
            return;
        }
        // Only on success is the referral stored on the account and login resumed with the new
        // access token, without awaiting it.
        Singleton2<UserAccount>.Instance.ReferrerReceived = true;
        Singleton2<UserAccount>.Instance.ReferrerId = this.ReferralCode.Value;
        Singleton2<LoginManager>.Instance.ResumeLoginWithToken(updateResult.Resp.accessToken, false).Forget();
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Starts the default avatar page once this view model starts.
        DefaultVM.StartCommand.Execute(null);
    }

    /// <summary>
    /// Custom and Nft switch panels and clear the default page's tab to None. Any other name
    /// selects the Default panel and is parsed as an AvatarTab member; a name that is not a member
    /// makes Enum.Parse throw.
    /// </summary>
    protected override void ChangeTab(string panelName)
    {
        switch (panelName)
        {
            case nameof(AvatarPageState.Custom):
                SelectPanelName = AvatarPageState.Custom.ToString();
                DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                break;
            case nameof(AvatarPageState.Nft):
                SelectPanelName = AvatarPageState.Nft.ToString();
                DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                break;
            default:
                SelectPanelName = AvatarPageState.Default.ToString();
                DefaultVM.CurTab.Value = (AvatarSelectPage.AvatarTab)Enum.Parse(typeof(AvatarSelectPage.AvatarTab), panelName);
                break;
        }
    }

    /// <summary>
    /// After the base cleanup, also disposes the two child page view models created in the
    /// constructor.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        
        DefaultVM.Dispose();
        CustomVM.Dispose();
    }

}

/*
 * Hosts the avatar picker popup, which switches between a default page, a custom page and an NFT
 * page, and keeps a shared selected-avatar property and a button index in step with them. The
 * constructor wires the child view models' events to this host before choosing the opening panel
 * from the avatar's kind. ChangeTab later moves between panels, and two change handlers recompute
 * ButtonIndex whenever the panel or the default page's tab changes. A close request from any child
 * disposes the whole popup, and UnsubscribeAll disposes the three children.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;

public class AvatarSelectPopupViewModel : PanelHostBase<AvatarPageState>
{
	/// <summary>
	/// The constructor hands this same instance to DefaultVM, so a selection made on the default
	/// page raises this class's handler and refreshes Avatar.
	/// </summary>
	public RALVEREL.ObsProperty<RALVEREL.CyveRel.Avatar.AvatarUpdateData> SelectAvatar;
	/// <summary>
	/// Derived only by the two change handlers below, from the current panel and the default page's
	/// tab.
	/// </summary>
	public readonly RALVEREL.ObsProperty<int> ButtonIndex = new RALVEREL.ObsProperty<int>(0);

	public readonly AvatarSelectPage DefaultVM;
	public readonly CustomAvatarViewModel CustomVM;
	public readonly NftAvatarViewModel NftVM;
	public readonly AvatarViewModel Avatar;

    public AvatarSelectPopupViewModel(Loxodon.Framework.Services.IServiceContainer container, RALVEREL.CyveRel.Avatar.AvatarUpdateData selectAvatar) 
        : base(container, -1L)
    {
        this.SelectAvatar = new RALVEREL.ObsProperty<RALVEREL.CyveRel.Avatar.AvatarUpdateData>();
        this.DefaultVM = new AvatarSelectPage(container, Singleton2<UserAccount>.Instance.GetUserNo(), string.Empty, Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey());
        this.CustomVM = new CustomAvatarViewModel(container, -1L);
        this.NftVM = new NftAvatarViewModel(container, -1L);
        this.Avatar = new AvatarViewModel();

        // The handler is attached before the initial value is assigned, so that assignment can
        // reach it and fill Avatar's profile image for the starting avatar.
        this.SelectAvatar.ValueChanged += SelectAvatar_ValueChanged;
        this.SelectAvatar.Value = selectAvatar;
        this.DefaultVM.SelectAvatar = this.SelectAvatar;

        this.Panel.ValueChanged += Panel_ValueChanged;
        this.DefaultVM.CurTab.ValueChanged += CurTab_ValueChanged;

        this.DefaultVM.ClosePopupRequest.Raised += OnClosePopup;
        this.CustomVM.ClosePopupRequest.Raised += OnClosePopup;
        this.NftVM.ClosePopupRequest.Raised += OnClosePopup;

        // def and special open the Default panel. custom and nft open their own panel and set the
        // default page's tab to None. Any other kind leaves SelectPanelName unchanged.
        switch (this.SelectAvatar.Value.avatarType)
        {
            case AvatarKind.def:
            case AvatarKind.special:
                this.SelectPanelName = AvatarPageState.Default.ToString();
                break;
            case AvatarKind.custom:
                this.SelectPanelName = AvatarPageState.Custom.ToString();
                this.DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                break;
            case AvatarKind.nft:
                this.SelectPanelName = AvatarPageState.Nft.ToString();
                this.DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                break;
        }
    }

    private void OnClosePopup(object sender, InteractionEventArgs e)
    {
        // Each child's close request is routed here, so closing any one page closes and disposes
        // the whole popup.
        CloseAndDispose();
    }

    private void SelectAvatar_ValueChanged(object sender, System.EventArgs e)
    {
        // TicketTier.none is passed for every avatar, whatever its kind.
        this.Avatar.ProfileImageData.Value = 
            new ProfileImage(this.SelectAvatar.Value, TicketTier.none);
    }

	protected override void OnStart()
	{
		base.OnStart();
        // Runs after the base start, with a null parameter, to start the default page.
        DefaultVM.StartCommand.Execute(null);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        // The children are disposed in the reverse of their construction order, after the base
        // unsubscribes.
        NftVM.Dispose();
        CustomVM.Dispose();
        DefaultVM.Dispose();
    }

    protected override void ChangeTab(string panelName) 
	{
        // "Custom" and "Nft" select those panels and clear the default tab. Any other string must
        // be an AvatarTab member name, because Enum.Parse throws ArgumentException for an unknown
        // name.
        switch (panelName)
        {
            case "Custom":
                {
                    this.SelectPanelName = AvatarPageState.Custom.ToString();
                    DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                    break;

                }
            case "Nft":
                {
                    this.SelectPanelName = AvatarPageState.Nft.ToString();
                    DefaultVM.CurTab.Value = AvatarSelectPage.AvatarTab.None;
                    break;
                }

            default:
                {
                    this.SelectPanelName = AvatarPageState.Default.ToString();
                    DefaultVM.CurTab.Value = (AvatarSelectPage.AvatarTab)System.Enum.Parse(typeof(AvatarSelectPage.AvatarTab), panelName);
                    break;
                }
        }
	}

    private void Panel_ValueChanged(object sender, System.EventArgs e)
    {
        // On the Default panel the tab's integer value is used; on any other panel it is 6 plus
        // the panel's integer value, so a panel whose value is 2 gives 8.
        ButtonIndex.Value =
            this.Panel.Value == AvatarPageState.Default ? (int)DefaultVM.CurTab.Value : 6 + (int)this.Panel.Value;
    }

    private void CurTab_ValueChanged(object sender, System.EventArgs e)
    {
        // Uses the same formula as Panel_ValueChanged, so ButtonIndex comes out the same whichever
        // of the two values changed last.
        ButtonIndex.Value =
            this.Panel.Value == AvatarPageState.Default ? (int)DefaultVM.CurTab.Value : 6 + (int)this.Panel.Value;
    }
}

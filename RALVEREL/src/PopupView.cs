/*
 * Hosts the membership popup as a panel: the constructor builds a MembershipViewModel from the
 * container and optional name, and BindCommands wires that view model's close request to
 * CloseAndDispose.
 */
using RALVEREL;
using Loxodon.Framework.Interactivity;

/// <summary>
/// MemberShip Start
/// </summary>
public class PopupView : PanelHostBase<PopupView.PopupState>
{
    public MembershipViewModel DefaultVM;
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="container"></param>
    /// <param name="popupVMName"></param>
    public PopupView(Loxodon.Framework.Services.IServiceContainer container, string popupVMName = null) : base(container, -1)
    {
        DefaultVM = new MembershipViewModel(container, popupVMName);
    }

    public enum PopupState
    {
        MemberShip,
        End
    }
    public override void BindCommands()
    {
        base.BindCommands();

        // This relies on DefaultVM having been created in the constructor, and the base bindings
        // run first.
        DefaultVM.ClosePopupRequest.Raised += OnCloseNotice;
    }

    private void OnCloseNotice(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }
}

/*
 * Panel host whose panel enum has two states, Redeem and End.
 */
using Loxodon.Framework.Services;

public class RedeemPanel : PanelHostBase<RedeemPanel.RedeemPanelState>
{
    public RedeemPanel(IServiceContainer container) : base(container, -1L) { }
    public enum RedeemPanelState
    {
        Redeem,
        End
    }
}

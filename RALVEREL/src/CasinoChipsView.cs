/*
 * Panel host with one CasinoChips tab; its constructor builds a FreeChipChargeView from the
 * container, the optional product list and the optional free-chip info, and keeps it public.
 */
using System.Collections.Generic;
using Loxodon.Framework.Services;

public class CasinoChipsView : PanelHostBase<CasinoChipsView.ViewTab>
{
    public FreeChipChargeView CasinoChipsVM;
    public CasinoChipsView(IServiceContainer container,
        List<CasinoChipProduct> years = null,
        PurchasePackets.P_CasinoChip_Free_Info_RES WheelInfo = null
    ) : base(container, -1L)
    {
        CasinoChipsVM = new FreeChipChargeView(container, years, WheelInfo);
    }

    public enum ViewTab
    {
        CasinoChips,
        End
    }
}

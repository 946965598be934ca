/*
 * Presentation data for the casino-chip purchase result panel, built in one of several ways
 * depending on which response produced it. The store-purchase constructors and the charged-amount
 * constructor fill AmountPurchasedChips and ChargedChips and select the PurchaseCompleted panel.
 * The free-refill constructor keeps the refill response, pushes the post-refill chip balance into
 * the user account, and selects the FreeChipsRefilled panel with ChargedChips at 0. ActivePanel
 * holds the chosen PanelKind name as a string, such as "PurchaseCompleted".
 */
using Loxodon.Framework.Services;

public class CasinoChipPurchaseData : PanelHostBase<CasinoChipPurchaseData.PanelKind>
{
    public readonly string ActivePanel;
    /// <summary>
    /// Assigned only by the free-refill constructor, so AmountRefilledFreeChips and the label
    /// methods read the refill response.
    /// </summary>
    private readonly PurchasePackets.P_CasinoChip_Free_Set_RES _freeChipsRefilled;
    public readonly long ChargedChips;

    /// <summary>
    /// With n0 formatting, a refill of 1234567 becomes "1,234,567 Chips" under an English culture.
    /// </summary>
    public string AmountRefilledFreeChips => string.Format("{0:n0} Chips", _freeChipsRefilled.free_charge_chip);

    public readonly RALVEREL.ObsProperty<string> AmountPurchasedChips = new RALVEREL.ObsProperty<string>();

    public CasinoChipPurchaseData(IServiceContainer container, long chargedChips) : base(container, -1L)
    {
        AmountPurchasedChips.Value = string.Format("{0:n0} Chips", chargedChips);
        ActivePanel = PanelKind.PurchaseCompleted.ToString();
        ChargedChips = chargedChips;
    }

    public CasinoChipPurchaseData(IServiceContainer container, PurchasePackets.P_CasinoChip_Free_Set_RES freeChipsRefilled) : base(container, -1L)
    {
        _freeChipsRefilled = freeChipsRefilled;
        // Only this constructor changes the account balance; the purchase constructors leave it
        // unchanged.
        Singleton2<UserAccount>.Instance.SetCasinoChips(_freeChipsRefilled.casinochip_after);
        ActivePanel = PanelKind.FreeChipsRefilled.ToString();
        ChargedChips = 0L;
    }

    public CasinoChipPurchaseData(IServiceContainer container, PurchasePackets.P_Xsolla_Purchase_CasinoChip_INFO purchase) : base(container, -1L)
    {
        AmountPurchasedChips.Value = string.Format("{0:n0} Chips", purchase.added_casinochip_cnt);
        ActivePanel = PanelKind.PurchaseCompleted.ToString();
        ChargedChips = purchase.added_casinochip_cnt;
    }

    public CasinoChipPurchaseData(IServiceContainer container, PurchasePackets.P_IOS_Purchase_CasinoChip_RES purchase) : base(container, -1L)
    {
        AmountPurchasedChips.Value = string.Format("{0:n0} Chips", purchase.added_casinochip);
        ActivePanel = PanelKind.PurchaseCompleted.ToString();
        ChargedChips = purchase.added_casinochip;
    }

    public CasinoChipPurchaseData(IServiceContainer container, PurchasePackets.P_AOS_Purchase_CasinoChip_RES purchase) : base(container, -1L)
    {
        AmountPurchasedChips.Value = string.Format("{0:n0} Chips", purchase.added_casinochip);
        ActivePanel = PanelKind.PurchaseCompleted.ToString();
        ChargedChips = purchase.added_casinochip;
    }

    public string CancelButtonLabel()
    {
        // The format string has no placeholder, so this returns the literal key text.
        return string.Format("btn_cancel", _freeChipsRefilled.free_charge_chip);
    }

    public string FiveTimesMultiplierText()
    {
        return string.Format("5x", _freeChipsRefilled.free_charge_chip);
    }

    public string ClaimFilterLabel()
    {
        return string.Format("label_trade_filter_claim", _freeChipsRefilled.free_charge_chip);
    }

    public string PercentText()
    {
        return string.Format("p", _freeChipsRefilled.free_charge_chip);
    }

    public string EmptyLabel()
    {
        return string.Format("", _freeChipsRefilled.free_charge_chip);
    }

    public enum PanelKind
    {
        PurchaseCompleted = 0,
        FreeChipsRefilled = 1,
        End = 2,
    }
}

/// <summary>
/// One casino chip pack of the shop catalog as the client-info reply lists it: store id, chip
/// quantity, bonus percent, price and whether it is shown as popular (viewtype 1).
/// </summary>
public class CasinoChipProduct
{
    public string id { get; set; }
    public long quantity { get; set; }
    public int bonus_per { get; set; }
    public long price { get; set; }
    public int viewtype { get; set; }
}

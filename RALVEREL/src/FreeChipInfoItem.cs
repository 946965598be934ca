using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

/// <summary>
/// Free chip refill entry of the casino chip shop: the refill amount, the refills left and the
/// cooldown until the next one, from the free info reply.
/// </summary>
public class FreeChipInfoItem : FreeChipItemBase
{
    public readonly RALVEREL.ObsProperty<string> AmountFreeChipsText = new RALVEREL.ObsProperty<string>(string.Empty);
    public readonly RALVEREL.ObsProperty<bool> IsAvailableFreeChips = new RALVEREL.ObsProperty<bool>(false);
    public readonly RALVEREL.ObsProperty<bool> IsUnavailableFreeChips = new RALVEREL.ObsProperty<bool>(true);
    public readonly RALVEREL.ObsProperty<string> AvailableRequestCountText = new RALVEREL.ObsProperty<string>(string.Empty);
    public readonly RALVEREL.ObsProperty<string> RemainCoolTimeText = new RALVEREL.ObsProperty<string>(string.Empty);
    public readonly SimpleCommand RequestFreeChipCommand;

    /// <summary>
    /// The info row has its own prefab, apart from the chip packs.
    /// </summary>
    public override int ViewType => 1;

    public FreeChipInfoItem(IServiceContainer container, int index, PurchasePackets.P_CasinoChip_Free_Info_RES res) : base(container, index)
    {
        RequestFreeChipCommand = new SimpleCommand(RequestFreeChip, false);
        OnCasinoChipFreeInfo(res);
    }

    /// <summary>
    /// A refill is available while refills remain and the cooldown has run out.
    /// </summary>
    public void OnCasinoChipFreeInfo(PurchasePackets.P_CasinoChip_Free_Info_RES res)
    {
        bool available = res.free_cnt_remain > 0 && res.free_charge_remain_time <= 0;
        AmountFreeChipsText.Value = string.Format("{0:n0} Chips", res.free_charge_chip);
        AvailableRequestCountText.Value = res.free_cnt_remain.ToString();
        RemainCoolTimeText.Value = res.free_charge_remain_time > 0 ? TimeHelpers.FormatElapsed(res.free_charge_remain_time) : string.Empty;
        IsAvailableFreeChips.Value = available;
        IsUnavailableFreeChips.Value = !available;
    }

    public void OnCasinoChipFreeInfo_ForTester(PurchasePackets.P_CasinoChip_Free_Info_RES res)
    {
        OnCasinoChipFreeInfo(res);
    }

    /// <summary>
    /// A press during the cooldown sends nothing.
    /// </summary>
    private void RequestFreeChip()
    {
        if (IsAvailableFreeChips.Value)
        {
            NetworkHub.Sender.SetCasinoChipFree();
        }
    }
}

/*
 * Builds the free casino chip charge list: a free-info item at index 0, followed by one view model
 * per casino chip product. It also keeps the exchange rate and free-charge cap from the free-info
 * response. The constructor sets both values and fills the list. ApplyChargeInfo, SetChargeInfo
 * and RefreshChargeInfo later overwrite the values and forward the response to the info item.
 * RedeemCommand opens the redeem popup with an exchange controller built from the stored rate.
 */
using System.Collections.Generic;
using Loxodon.Framework.Commands;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Services;

public class FreeChipChargeView : ItemListViewModel<FreeChipItemBase>
{
    public List<FreeChipItemBase> Items;
    public SimpleCommand RedeemCommand;

    /// <summary>
    /// Rate from the latest response; StartRedeem passes it to the exchange controller.
    /// </summary>
    private int _lDollarTransRate;
    private int _maximumCasinoChipsForFreeCharge;
    public int MaximumCasinoChipsForFreeCharge { get => _maximumCasinoChipsForFreeCharge; }

    public void ApplyChargeInfo(PurchasePackets.P_CasinoChip_Free_Info_RES res)
    {
      this._lDollarTransRate = res.ldollar_trans_rate;
      this._maximumCasinoChipsForFreeCharge = res.free_charge_chip;
      (Items[0] as FreeChipInfoItem).OnCasinoChipFreeInfo(res);
    }
    /// <summary>
    /// Does the same as ApplyChargeInfo, except that the info item is updated through its ForTester
    /// handler.
    /// </summary>
    public void RefreshChargeInfo(PurchasePackets.P_CasinoChip_Free_Info_RES res)
    {
      this._lDollarTransRate = res.ldollar_trans_rate; 
      this._maximumCasinoChipsForFreeCharge = res.free_charge_chip;
      (Items[0] as FreeChipInfoItem).OnCasinoChipFreeInfo_ForTester(res);
    }

    protected override void LoadPageData(int priorIndex, int index)
    {
    }

    /// <summary>
    /// Returns the existing info item at index 0 rather than creating a new one.
    /// </summary>
    protected override FreeChipItemBase CreateItemViewModel()
    {
        return Items[0];
    }

    public void SetChargeInfo(PurchasePackets.P_CasinoChip_Free_Info_RES res)
    {
      this._lDollarTransRate = res.ldollar_trans_rate;
      this._maximumCasinoChipsForFreeCharge = res.free_charge_chip;
      (Items[0] as FreeChipInfoItem).OnCasinoChipFreeInfo(res);
    }

    public int ReadMaximumChipsForFree()
    {
        return _maximumCasinoChipsForFreeCharge;
    }


    public FreeChipChargeView(IServiceContainer container, List<CasinoChipProduct> _toChipMoneyItems = null, PurchasePackets.P_CasinoChip_Free_Info_RES res = null) : base(container, -1)
    {
      
      this._lDollarTransRate = res.ldollar_trans_rate;
      this._maximumCasinoChipsForFreeCharge = res.free_charge_chip;


        // When no product list is given, the products come from PurchaseManager.
        if (_toChipMoneyItems == null)
            _toChipMoneyItems = Singleton2<PurchaseManager>.Instance.GetCasinoChips();

        Items = new List<FreeChipItemBase>();

        // The info item takes index 0 and the products take 1, 2, 3 and so on in list order.
        int i =0;

        Items.Add(new FreeChipInfoItem(container, i++, res));

        foreach(var item in _toChipMoneyItems)
        {
            Items.Add(new CasinoChipViewModel(container, i++, item));
        }


        RedeemCommand = new SimpleCommand(StartRedeem);;
    }

    private void StartRedeem()
    {
      CasinoChipExchangeController controller = new CasinoChipExchangeController(ContextHelper.GetServiceContainer(), _lDollarTransRate);
      Singleton2<PopupManager3>.Instance.ShowSlotCasinoRedeem(controller);
    }
}

/*
 * Converts an entered dollar amount into casino chips at a fixed per-table rate and exposes both
 * as formatted observable text for a view. The keypad popup sends each new amount back through
 * UpdateCashUI, which recomputes the chips and enables confirming only for positive amounts.
 * Confirm hands the last stored amount and chip count to the redeem confirmation popup.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class CasinoChipExchangeController : PanelHostBase<CasinoChipExchangeController.ExchangeStep>
{
    public enum ExchangeStep
    {
        Redeem,
        End
    }

    private int _lDollarTransRate;
    private long _lDollar;
    private long _casinoChips;
    
    public ObsProperty<string> LDollarText = new ObsProperty<string>("0");
    public ObsProperty<string> CasinoChipsText = new ObsProperty<string>("0");
    public ObsProperty<bool> EnabledConfirmButton = new ObsProperty<bool>();
    
    public SimpleCommand OpenKeypadCommand;
    public SimpleCommand ConfirmCommand;

    public CasinoChipExchangeController(IServiceContainer container, int tableLDollarTransRate) : base(container, -1L)
    {
        _lDollarTransRate = tableLDollarTransRate;
        // Runs through UpdateCashUI so the stored amount, chip count, both texts and the disabled
        // confirm flag all start from one consistent zero state.
        UpdateCashUI(0);

        OpenKeypadCommand = new SimpleCommand(OpenKeypad, false);
        ConfirmCommand = new SimpleCommand(Confirm, false);
    }

    private void Confirm()
    {
        RedeemPopup data = new RedeemPopup(ContextHelper.GetServiceContainer(), _lDollar, _casinoChips);
        Singleton2<PopupManager3>.Instance.OpenRedeemConfirmPopup(data);
    }

    void OpenKeypad()
    {
        Singleton2<PopupManager3>.Instance.ShowRedeemKeypad(_lDollar, UpdateCashUI, false);
    }

    private void UpdateCashUI(long ldollar)
    {
        _lDollar = ldollar;

        LDollarText.Value = $"{_lDollar:n0}";

        // The int rate widens to long, so with 25 entered at rate 100 this yields 2,500 chips.
        _casinoChips = ldollar * _lDollarTransRate;
        CasinoChipsText.Value = $"{_casinoChips:n0}";

        EnabledConfirmButton.Value = _lDollar > 0;
    }
}

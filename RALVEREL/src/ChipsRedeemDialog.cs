/*
 * Shows a casino-chip amount as compact text and closes itself once its confirm command runs; the
 * constructor fills CasinoChipsText and creates ConfirmCommand before any view can bind to them.
 */
#nullable enable
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class ChipsRedeemDialog : PanelHostBase<ChipsRedeemDialog.ChipsRedeemResult>
{
    public enum ChipsRedeemResult
    {
        RedeemComplete,
        End,
    }

    public Loxodon.Framework.Commands.SimpleCommand ConfirmCommand;

    public RALVEREL.ObsProperty<string> CasinoChipsText = new RALVEREL.ObsProperty<string>(0.ToString());

    public ChipsRedeemDialog(Loxodon.Framework.Services.IServiceContainer container, long casinoChips)
        : base(container, -1)
    {
        CasinoChipsText.Value = NumberFormatting.FormatCompactNumber(casinoChips);
        ConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(Confirm);
    }

    /// <summary>
    /// Confirming only closes and disposes the dialog; no result value is chosen here.
    /// </summary>
    private void Confirm() => CloseAndDispose();
}

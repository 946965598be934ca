/*
 * View model for a redeem popup: the constructor formats the lDollar and casino chip amounts for
 * binding, and RedeemCommand sends a redeem request built from the lDollar value.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Commands;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Views;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class RedeemPopup : PanelHostBase<RedeemPopup.RedeemStep>
{
    #region CONST
    public enum RedeemStep
    {
        RedeemConfirm,
        End,
    }
    #endregion

    private long _lDollar;

    // Properties
    public RALVEREL.ObsProperty<string> LDollarText = new RALVEREL.ObsProperty<string>("0");
    public RALVEREL.ObsProperty<string> CasinoChipsText = new RALVEREL.ObsProperty<string>("0");

    // Commands
    public Loxodon.Framework.Commands.SimpleCommand RedeemCommand;

    public RedeemPopup(IServiceContainer container, long lDollar, long casinoChips) : base(container, -1) {
        _lDollar = lDollar;

        // {0:n0} groups digits and shows no decimals, so 12345 becomes 12,345 in a culture that
        // groups digits with a comma.
        LDollarText.Value = string.Format("{0:n0}", lDollar);
        CasinoChipsText.Value = string.Format("{0:n0}", casinoChips);

        
        RedeemCommand = new Loxodon.Framework.Commands.SimpleCommand(ExecuteRedeem);

    }

    private void ExecuteRedeem()
    {
        // Sends lDollar times 100, so an lDollar of 25 sends 2500.
        NetworkHub.Sender.RedeemCasinoChip(_lDollar * 100);
    }
}

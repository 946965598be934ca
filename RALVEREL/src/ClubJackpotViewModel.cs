/*
 * Backs the club jackpot screen: it owns three child helpers for the same club, exposes four
 * commands, and reacts to jackpot-use responses from the server. Construction subscribes to the
 * response packet, requests the club's jackpot info and starts a fire-and-forget refresh of the
 * recent message. Toggling only sends a request, and local jackpot state changes when the matching
 * response arrives. UnsubscribeAll tears down the base subscriptions and then the three child
 * helpers.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using System;

public class ClubJackpotViewModel : ClubCommandBase
{
    /// <summary>
    /// Sends the request only; Club.Jackpot is updated later in OnJackpotUseResponse, so the bound
    /// state follows the server's answer rather than the click itself.
    /// </summary>
    private void OnUseJackpotToggle(bool useJackpot)
    {
        NetworkHub.Sender.UseClubJackpot(base.Club.ClubNo, base.Club.UnionNo.Value, useJackpot);
    }

    private void OnJackpotUseResponse(ClubPackets3.P_Club_Jackpot_Use_RES packet)
    {
        // The subscription is by packet type with no club filter, so any response whose club_no
        // differs from this club is dropped here.
        if (base.Club.ClubNo != packet.club_no)
        {
            return;
        }
        base.Club.Jackpot.ApplyJackpotUse(packet.use_jackpot, true);
    }

    private void ShowTopUp()
    {
        Singleton2<PopupManager3>.Instance.OpenBBJTopUp(base.Club.ClubNo);
    }

    private void ShowCustomizedSetting()
    {
        // Customization is blocked while the jackpot is in use; a localized warning is shown
        // instead and the customization popup is not opened.
        if (base.Club.Jackpot.UseJackpot)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200904"), MessageBoxKind.Warning, -1L);
            return;
        }
        Singleton2<PopupManager3>.Instance.OpenBbjCustomizationPopup(base.Club.ClubNo);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        this.BBJBanner.Dispose();
        this.Triggers.Dispose();
        this.Payouts.Dispose();
    }

    private void ShowTopUpHistory()
    {
        Singleton2<PopupManager3>.Instance.ShowBBJTopUpHistory(base.Club.ClubNo);
    }

    public ClubJackpotViewModel(int clubNo, IServiceContainer container) : base(clubNo, container, -1L)
    {
        this.BBJBanner = new ClubActionButton(clubNo, container, -1L);
        this.Triggers = new ClubTriggerHandler(clubNo, container);
        this.Payouts = new PayoutListController(clubNo, container);
        this.UseJackpotToggleCommand = new SimpleCommand<bool>(new Action<bool>(this.OnUseJackpotToggle), false);
        this.ShowTopUpCommand = new SimpleCommand(new Action(this.ShowTopUp), false);
        this.ShowTopUpHistoryCommand = new SimpleCommand(new Action(this.ShowTopUpHistory), false);
        this.ShowCustomizedSettingCommand = new SimpleCommand(new Action(this.ShowCustomizedSetting), false);
        // The response handler is registered before any request is sent below, so a reply cannot
        // arrive unhandled.
        this._socketSubscriber.Subscribe<ClubPackets3.P_Club_Jackpot_Use_RES>(new Action<ClubPackets3.P_Club_Jackpot_Use_RES>(this.OnJackpotUseResponse));
        NetworkHub.Sender.GetClubJackpotInfo(clubNo);
        base.Club.Jackpot.RefreshRecentMessage().Forget();
    }

    public readonly ClubActionButton BBJBanner;
    public readonly ClubTriggerHandler Triggers;
    public readonly PayoutListController Payouts;
    public readonly SimpleCommand<bool> UseJackpotToggleCommand;
    public readonly SimpleCommand ShowTopUpCommand;
    public readonly SimpleCommand ShowTopUpHistoryCommand;
    public readonly SimpleCommand ShowCustomizedSettingCommand;
}

/*
 * Club panel command object that owns an extra action button built with the same product and
 * container, and turns a completed keypad entry into a top-up confirmation popup for the current
 * club.
 */
using Loxodon.Framework.Commands;

public class ClubPanel : ClubCommandBase
{
    public SimpleCommand<StringLongPair> KeyPadCompleteCommand;
    public readonly ClubActionButton BBJBanner;
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        // The extra button is disposed together with the base subscriptions, since the panel
        // created it.
        BBJBanner.Dispose();
    }
    public ClubPanel(int product_, Loxodon.Framework.Services.IServiceContainer container_) : base(product_, container_, -1L)
    {
        BBJBanner = new ClubActionButton(product_, container_, -1L);
        KeyPadCompleteCommand = new SimpleCommand<StringLongPair>(SetClubBuyInResult, false);
    }
    private void SetClubBuyInResult(StringLongPair keyPadValue)
    {
        // Only the long part of the keypad pair is used, as the top-up amount.
        Singleton2<PopupManager3>.Instance.ShowBbjTopupConfirm(Club.ClubNo, keyPadValue.LongValue);
    }
}

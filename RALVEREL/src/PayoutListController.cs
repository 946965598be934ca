/*
 * Keeps an observable list of ring-game payout displays in step with a club's RingClubInfo
 * updates. Each update disposes the old entries, clears the list and refills it from the update's
 * Payouts, one display per settings entry.
 */
using System.Linq;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;


public class PayoutListController : ClubCommandBase
{
    /// <summary>
    /// The list object itself is never replaced, so observers bound to it stay bound; only its
    /// contents change.
    /// </summary>
    public readonly ObservableList<RingGameInfoDisplay> Payouts = new ObservableList<RingGameInfoDisplay>();

    #region Contructors

    public PayoutListController(int clubNo, IServiceContainer container)
        : base(clubNo, container, -1L)
    {
        _clubSubscirber.Subscribe<ClubModels.RingClubInfo>(OnRingClubInfo);
    }

    #endregion //Contructors

    private void OnRingClubInfo(ClubModels.RingClubInfo clubInfo)
    {
        foreach (RingGameInfoDisplay payout in Payouts)
        {
            payout.Dispose();
        }
        Payouts.Clear();
        Payouts.AddRange(clubInfo.Payouts.Select<RingGameSettings, RingGameInfoDisplay>(CreatePayout));
    }

    private RingGameInfoDisplay CreatePayout(RingGameSettings settings)
    {
        return new RingGameInfoDisplay(settings, Club.ClubNo, _container, -1L);
    }
}

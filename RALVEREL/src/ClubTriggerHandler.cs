/*
 * Keeps Triggers, an observable list of RingGameModel, in step with the club: each RingClubInfo
 * message from the subscription made in the constructor rebuilds the list from data.Triggers.
 */
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class ClubTriggerHandler : ClubCommandBase
{
    private void OnRefresh(ClubModels.RingClubInfo data)
    {
        foreach (var trigger in Triggers)
        {
            // Each old model is disposed before Clear drops the reference to it.
            trigger.Dispose();
        }

        Triggers.Clear();
        Triggers.AddRange(data.Triggers.Select(CreateTrigger));
    }

    public readonly ObservableList<RingGameModel> Triggers = new ObservableList<RingGameModel>();

    public ClubTriggerHandler(int clubNo, IServiceContainer container) :
        base(clubNo, container, -1)
    {
        _clubSubscirber.Subscribe<ClubModels.RingClubInfo>(OnRefresh);
    }

    private RingGameModel CreateTrigger(TriggerData model) =>
        new RingGameModel(model, Club.ClubNo, _container, -1);
}

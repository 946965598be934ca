/*
 * Gathers the clubs that use a jackpot and asks the network sender to start the club lobby jackpot
 * view for them, or to end it when there are none. Process rebuilds a reused node set from the
 * given clubs and compares it with Visited. Only when the comparison fails does it run
 * OnProcessNode and then copy the new set into Visited.
 */
using System.Collections.Generic;

public class ClubEntrySink : NodeProcessor
{
    /// <summary>
    /// Reused across calls and emptied by ResetGroups at the start of each Process.
    /// </summary>
    private ClubNodeSet _cache = new ClubNodeSet();
    public ClubEntrySink(ClubService service) : base(service)
    {
    }

    protected override void OnProcessNode(ClubNodeSet o, ClubNodeSet n)
    {
        base.OnProcessNode(o, n);
        var list = new List<PokerPackets2.P_Club_Union>();

        // Clubs outside a union are sent by club number, with union_no 0.
        foreach (var item in n.NotUnionClubs)
        {
            var clubUnion = new PokerPackets2.P_Club_Union()
            {
                union_no = 0,
                club_no = item
            };
            list.Add(clubUnion);
        }

        foreach (var pair in n.UnionClubs)
        {
            // A union is sent once by its number, with club_no 0, and only if it has members.
            if (pair.Value.Count > 0)
            {
                var clubUnion = new PokerPackets2.P_Club_Union()
                {
                    union_no = pair.Key,
                    club_no = 0
                };
                list.Add(clubUnion);
            }
        }
        // With no jackpot clubs there are no rooms to ask about, so the lobby jackpot view is
        // ended instead.
        if (list.Count == 0)
        {
            NetworkHub.Sender.EndClubLobbyJackpot();
            return;
        }
        NetworkHub.Sender.StartClubLobbyJackpot(list);
    }

    public override void Process(ClubNodeSet oldVal)
    {
        _cache.ResetGroups();
        foreach (var item in oldVal.Clubs)
        {
            var club = _service.GetClubModel(item);
            if (club.Jackpot.UseJackpot)
            {
                // UnionNo is an ObsProperty, so its int value is read before registering.
                _cache.RegisterClub(RALVEREL.ObsProperty<int>.ImplicitToValue(club.UnionNo), club.ClubNo);
            }
        }
        if (!_cache.ContainsAllClubs(Visited))
        {
            OnProcessNode(Visited, _cache);
            // Keeping this result in Visited makes the next call skip the send when the clubs are
            // unchanged.
            Visited.CopyFrom(_cache);
        }
    }
}

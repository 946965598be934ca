// Stand-in for the game's servers: what the shop and the casino keep for an account (balances, membership, free
// chip claims, a connected wallet) and for a club (its club membership).
using System.Collections.Generic;

namespace Server
{
    public partial class Account
    {
        // The subscription membership (TicketTier: 0 none, 1 standard, 2 platinum) and its end (Unix ms); nothing
        // here sells one, since no purchase is ever paid.
        public byte membership;
        public long membership_expire_ms;
        public string sbsc_purchase_key = "";

        // Free casino chips claimed since the last refill, and when the next claim opens (Unix ms).
        public int free_chip_claims;
        public long free_chip_next_ms;

        public string wallet_address = "";

        // Whether a lobby of the account shows its casino chips (90/2201 until 90/2203).
        public bool casino_chip_view;

        public long AddBalance(ItemKind kind_, long amount_)
        {
            return balances[kind_.ToString()] = Balance(kind_) + amount_;
        }
    }

    public class ClubMembership
    {
        public int club_no;
        public byte level;
        public int member_limit;
        public long expire_ms;
    }

    public partial class World
    {
        public List<ClubMembership> club_memberships = new List<ClubMembership>();
    }
}

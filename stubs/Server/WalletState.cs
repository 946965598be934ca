// Stand-in for the game's servers: what they keep of an account's wallet and events (T-dollars, tickets, their history,
// coupons used, live tours registered, inbox read, rewards claimed) and the hands played at their tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class Account
    {
        // The tickets held by number (their kind's total is in balances): satellite stage tickets and live tickets.
        public List<HeldTicket> tickets = new List<HeldTicket>();

        // Every change of T-dollars and tickets, newest last.
        public List<WalletLog> wallet_log = new List<WalletLog>();

        public List<string> used_coupons = new List<string>();
        public List<LiveEntry> live_tours = new List<LiveEntry>();

        // The newest system inbox message seen, the refer-a-friend tiers claimed, the lucky draw applied to.
        public int inbox_seen;
        public List<int> refer_rewards = new List<int>();
        public long lucky_draw_applied;

        // Who referred this account (0: nobody), and whether it claimed its own reward for being referred.
        public long referrer_user_no;
        public bool referee_rewarded;

        // Issued by 90/2070 and the QR-token call; taken by the PokerCraft page and the QR login.
        public string pokercraft_key = "";
        public string qr_token = "";

        /// <summary>
        /// Adds amount_ (negative to spend) of kind_ and writes the change to the history; tickets are told apart by
        /// ticket_no_ (0 for T-dollars). Returns false, changing nothing, when the account holds too little.
        /// </summary>
        public bool Change(ItemKind kind_, int ticket_no_, long amount_, string title_, string content_)
        {
            HeldTicket held = tickets.Find(t => t.kind == kind_ && t.ticket_no == ticket_no_);
            if (Balance(kind_) + amount_ < 0 || (0 != ticket_no_ && (null == held ? 0 : held.count) + amount_ < 0))
                return false;
            if (ItemKind.jewel == kind_)
                jewel += amount_;
            else
                balances[kind_.ToString()] = Balance(kind_) + amount_;
            if (0 != ticket_no_)
            {
                if (null == held)
                    tickets.Add(held = new HeldTicket { kind = kind_, ticket_no = ticket_no_ });
                held.count += (int)amount_;
            }
            wallet_log.Add(new WalletLog
            {
                kind = kind_, ticket_no = ticket_no_, time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), title = title_ ?? "",
                content = content_ ?? "", amount = amount_
            });
            return true;
        }

        /// <summary>
        /// The balance of one currency as the game's packets carry it (a ticket kind with the number of its first ticket).
        /// </summary>
        public ClubPackets._s_balance BalanceOf(ItemKind kind_)
        {
            HeldTicket first = tickets.Find(t => t.kind == kind_ && 0 < t.count);
            return new ClubPackets._s_balance { curr_ty = kind_, value = Balance(kind_), ticket_no = null == first ? 0 : first.ticket_no };
        }

        /// <summary>
        /// The history of one currency (and ticket, when ticket_no_ isn't 0), newest first: all, spent (2) or earned (3).
        /// </summary>
        public List<WalletLog> History(ItemKind kind_, int ticket_no_, int filter_)
        {
            return wallet_log.Where(l => l.kind == kind_ && (0 == ticket_no_ || l.ticket_no == ticket_no_)
                && (2 == filter_ ? l.amount < 0 : 3 == filter_ ? 0 < l.amount : true)).Reverse().ToList();
        }
    }

    public class HeldTicket
    {
        public ItemKind kind;
        public int ticket_no;
        public int count;
    }

    // A live tour registered, and whether a live ticket paid for it (else T-dollars).
    public class LiveEntry
    {
        public int live_tour_no;
        public bool by_ticket;
    }

    public class WalletLog
    {
        public ItemKind kind;
        public int ticket_no;
        public long time;
        public string title = "";
        public string content = "";
        public long amount;
    }

    public partial class World
    {
        // Uses of each coupon code, by all accounts.
        public Dictionary<string, int> coupon_uses = new Dictionary<string, int>();

        /// <summary>
        /// The list a top-level key of data.json holds (empty when there is none).
        /// </summary>
        public JArray DataList(string key_)
        {
            return Data[key_] as JArray ?? new JArray();
        }
    }
}

// Stand-in for the game's servers: the tournaments they keep (schedule, buy-in, blinds and prizes from data.json's
// "tournaments"), their entries and tables; the accounts' T-dollars and tickets (their balances) pay the buy-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class World
    {
        public List<Tournament> tournaments = new List<Tournament>();

        /// <summary>
        /// The tournament tour_no_, made from data.json the first time it is asked for (its next start on the day's
        /// schedule, registration open); null when neither holds it.
        /// </summary>
        public Tournament Tour(int tour_no_)
        {
            lock (this)
            {
                Tournament t = tournaments.Find(x => x.tour_no == tour_no_);
                JToken def = Data["tournaments"]?["list"]?.FirstOrDefault(x => (int)x["tour_no"] == tour_no_);
                if (null == t && null != def)
                {
                    t = def.ToObject<Tournament>();
                    JToken set = BlindSet(t.blind_set_no);
                    t.blinds = set?["levels"]?.ToObject<int[][]>() ?? t.blinds;
                    t.blind_minutes = (int?)set?["blind_interval"] ?? t.blind_minutes;
                    DateTime now = DateTime.UtcNow;
                    DateTime start = now.Date + TimeSpan.Parse(t.start);
                    t.time_start = new DateTimeOffset(start < now ? start.AddDays(1) : start).ToUnixTimeSeconds();
                    t.time_start_reg = new DateTimeOffset(now).ToUnixTimeSeconds();
                    tournaments.Add(t);
                }
                return t;
            }
        }

        /// <summary>
        /// Every tournament data.json names and every one kept, made as Tour makes them.
        /// </summary>
        public List<Tournament> AllTournaments()
        {
            lock (this)
            {
                foreach (JToken def in (IEnumerable<JToken>)Data["tournaments"]?["list"] ?? new JArray())
                    Tour((int)def["tour_no"]);
                return new List<Tournament>(tournaments);
            }
        }

        /// <summary>
        /// A blind structure of data.json's "blind_sets": its speed, minutes a level and the levels' small blind, big blind and ante.
        /// </summary>
        public JToken BlindSet(int blind_set_no_)
        {
            return Data["blind_sets"]?.FirstOrDefault(b => (int)b["blind_set_no"] == blind_set_no_);
        }

        /// <summary>
        /// The payout structure of payout_ty_ (its award set and, by number of entries, the share of each rank).
        /// </summary>
        public JToken Payout(ClubSngRate payout_ty_)
        {
            return Data["tournaments"]?["payouts"]?.FirstOrDefault(p => (int)p["payout_ty"] == (int)payout_ty_);
        }
    }

    /// <summary>
    /// A tournament: what its data gives (club_no 0 for a public one) and its state, entries and tables.
    /// </summary>
    public partial class Tournament
    {
        public int tour_no;
        public int club_no;
        public string name = "";
        public TableTypeId site = TableTypeId.HO_MTT;
        public LevelStage stage;
        public TableGroup group;
        public string start = "20:00";
        public long buyin;
        public long fee;
        public string buyin_txt = "";
        public ItemKind ticket;
        public long start_chip;
        public byte max_seat = 9;
        public int min_players = 2;
        public int max_players = 100;
        public int lr_minutes;
        public byte re_entry;
        public int blind_set_no;
        public int blind_minutes = 10;
        public long guaranteed;
        public ItemKind prize_ticket;
        public int prize_seats;
        public ClubSngRate payout_ty;
        public CountryGroup bounty_ty;
        // The levels of its blind set, kept as they were when it was made.
        public int[][] blinds = new int[0][];

        public TableSessionEvent state = TableSessionEvent.Registration;
        public long time_start;
        public long time_start_reg;
        public long time_end;
        public List<TourEntry> entries = new List<TourEntry>();

        public TourEntry Entry(long user_no_)
        {
            return entries.Find(e => e.user_no == user_no_);
        }

        // Registered and not yet out.
        public List<TourEntry> Playing()
        {
            return entries.FindAll(e => PlayerStatus.registed == e.state);
        }

        public int Buyins()
        {
            return entries.Sum(e => e.entry_no);
        }

        // Those who have entered: an ask still waiting for the host's authorization is none yet, unless an earlier entry of his was paid.
        public int Entrants()
        {
            return entries.Count(e => PlayerStatus.authorized_buyin != e.state || 0 < e.entry_no);
        }

        // Late registration stays open lr_minutes after the start.
        public bool LateRegistration()
        {
            return TableSessionEvent.Playing == state && DateTimeOffset.UtcNow.ToUnixTimeSeconds() < time_start + lr_minutes * 60L;
        }

        public int Level()
        {
            if (TableSessionEvent.Playing != state)
                return TableSessionEvent.end == state ? blinds.Length : 0;
            long played = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - time_start;
            return (int)Math.Min(blinds.Length, 1 + played / (blind_minutes * 60L));
        }

        // The small blind, big blind and ante of a level (none outside the structure).
        public int[] Blinds(int level_)
        {
            return blinds.ElementAtOrDefault(level_ - 1) ?? new int[3];
        }

        /// <summary>
        /// The prizes by rank: the next stage's ticket for the first prize_seats, or the prize pool (the buy-ins, at
        /// least the guarantee) shared as the payout structure gives it for this many entries.
        /// </summary>
        public List<ClubPackets._s_prize_info> Prizes(World world_)
        {
            List<ClubPackets._s_prize_info> list = new List<ClubPackets._s_prize_info>();
            if (ItemKind.none != prize_ticket)
            {
                list.Add(new ClubPackets._s_prize_info { ranking = 1, ranking_end = prize_seats, prize_ty = prize_ticket, prize_amount = 1, prize_name = prize_ticket.ToString() });
                return list;
            }
            JToken steps = world_.Payout(payout_ty)?["steps"];
            JToken step = steps?.FirstOrDefault(s => (int)s["enroll_start"] <= Buyins() && Buyins() <= (int)s["enroll_end"]) ?? steps?.First;
            foreach (JToken r in (IEnumerable<JToken>)step?["ranges"] ?? new JArray())
                list.Add(new ClubPackets._s_prize_info { ranking = (int)r[0], ranking_end = (int)r[1], prize_ty = Cash, prize_amount = PrizePool() * (int)r[2] / 10000, prize_name = "" });
            return list;
        }

        // The prize pool: the seats a satellite gives, or the buy-ins, rebuys and add-ons (at least the guarantee).
        public long PrizePool()
        {
            return ItemKind.none != prize_ticket ? prize_seats : Math.Max(guaranteed, buyin * (Buyins() + entries.Sum(e => e.rebuys + (e.addon ? 1 : 0))));
        }
    }

    /// <summary>
    /// A player's entry: which entry (1, then re-entries), how it was paid, where the player sits, and at the end
    /// the rank and prize.
    /// </summary>
    public partial class TourEntry
    {
        public long user_no;
        public string nickname = "";
        public byte entry_no = 1;
        public PlayerStatus state = PlayerStatus.registed;
        public ItemKind paid;
        public long stack;
        public int table_no;
        public int seat;
        public int rank;
        public ItemKind prize_ty;
        public long prize;
    }
}

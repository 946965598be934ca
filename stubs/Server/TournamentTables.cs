// Stand-in for the game's game server: a tournament's tables, kept among the tables it plays (World.tables, numbered as
// they are), with the tournament's players seated at them and the blinds of the level the tournament is at.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public partial class GameTable
    {
        // The tournament the table plays (0 and none for a ring table).
        public int tour_no;
        public GameFormat tour_type;
    }

    public static class TournamentTables
    {
        private const uint Playing = (uint)(SitDownState.SD_SITDOWN | SitDownState.SD_SITPLAY);

        /// <summary>
        /// Seats the entry at the tournament's table with the fewest players (a new table when all are full), with its stack.
        /// </summary>
        public static void Seat(World world_, Tournament t_, TourEntry e_)
        {
            GameTable table = world_.tables.Where(x => x.tour_no == t_.tour_no && x.seats.Count < t_.max_seat).OrderBy(x => x.seats.Count).FirstOrDefault();
            if (null == table)
            {
                table = new GameTable { table_no = world_.next_table_no++, club_no = t_.club_no, tour_no = t_.tour_no, tour_type = GameFormat.mtt_game };
                table.option.name = t_.name;
                table.option.SeatNo = t_.site;
                table.option.max_players = t_.max_seat;
                world_.tables.Add(table);
            }
            e_.table_no = (int)table.table_no;
            e_.seat = Enumerable.Range(0, t_.max_seat).First(s => table.seats.All(x => x.seat_idx != s));
            table.seats.Add(new TableSeat { seat_idx = (sbyte)e_.seat, user_no = e_.user_no, chips = e_.stack, state = Playing });
            TournamentPlay.Seated(world_, t_, e_, table);
        }

        /// <summary>
        /// The entry is out: its seat is free.
        /// </summary>
        public static void Leave(World world_, TourEntry e_)
        {
            TournamentPlay.Out(world_, e_);
            world_.Table(e_.table_no)?.seats.RemoveAll(s => s.user_no == e_.user_no);
        }

        // The final table: every player left sits at it.
        public static bool IsFinal(Tournament t_, long table_no_)
        {
            return t_.Playing().All(e => e.table_no == table_no_);
        }

        /// <summary>
        /// Before a tournament table is sent: its options take the blinds of the level the tournament is at now.
        /// </summary>
        public static void Update(World world_, GameTable table_)
        {
            Tournament t = 0 == table_.tour_no ? null : world_.Tour(table_.tour_no);
            if (null == t)
                return;
            int[] now = t.Blinds(Math.Max(1, t.Level()));
            table_.option.SmallBlind = now[0];
            table_.option.BigBlind = now[1];
            table_.option.ante = now[2];
        }

        /// <summary>
        /// A tournament table's entry, after its options: the tournament's data, its level and blinds now and next, the players
        /// left and their stacks, from the tournament's state. What changes during play is pushed as it happens.
        /// </summary>
        public static void SendEnter(TableClient client_, GameTable table_, World world_)
        {
            lock (world_)
            {
                Tournament t = 0 == table_.tour_no ? null : world_.Tour(table_.tour_no);
                if (null == t)
                    return;
                client_.Send(new TournamentPackets.P_TGM_Tour_Data_Info
                {
                    name = t.name, is_final_table = IsFinal(t, table_.table_no), start_time = t.time_start, state = t.state,
                    lr_state = t.LateRegistration() ? TimerState.time : TimerState.none, lr_end_time = t.time_start + t.lr_minutes * 60L, buyin = t.buyin,
                    buyin_txt = t.buyin_txt, satellite_group = t.group, satellite_stage = t.stage, bounty_ty = t.bounty_ty, auto_payout_ty = t.payout_ty,
                    bounty_chip = t.bounty, is_active_bounty_game = CountryGroup.None2 != t.bounty_ty,
                });
                SendLevel(client_, t);
                SendStanding(client_, t);
                TournamentPlay.SendEnter(client_, table_, t, world_);
            }
        }

        // The level now and next, its blinds and when it ends.
        public static void SendLevel(TableClient client_, Tournament t_)
        {
            int level = Math.Max(1, t_.Level());
            int[] now = t_.Blinds(level);
            int[] next = level < t_.blinds.Length ? t_.Blinds(level + 1) : now;
            long end = t_.time_start + level * t_.blind_minutes * 60L;
            client_.Send(new TournamentPackets.P_TGM_Tour_Level_INFO { curr_level = level, curr_sb = now[0], curr_bb = now[1], curr_ante = now[2],
                curr_blind_end_time = end, next_level = level + 1, next_sb = next[0], next_bb = next[1], next_ante = next[2] });
            client_.Send(new TournamentPackets.P_TGM_Level_NOTI { curLevel = level, curSB = now[0], curBB = now[1], curAnte = now[2], nextLevel = level + 1,
                nextSB = next[0], nextBB = next[1], nextAnte = next[2], curSVEnd = end });
        }

        // The players left, their stacks and the window's player's rank among them.
        public static void SendStanding(TableClient client_, Tournament t_)
        {
            List<TourEntry> playing = t_.Playing();
            client_.Send(new TournamentPackets.P_TGM_Player_Info { reg_players = t_.Entrants(), remain_players = playing.Count });
            client_.Send(new TournamentPackets.P_TGM_Stack_INFO { total_stack = playing.Sum(e => e.stack), min = playing.Select(e => e.stack).DefaultIfEmpty().Min(),
                max = playing.Select(e => e.stack).DefaultIfEmpty().Max(), average = 0 < playing.Count ? playing.Sum(e => e.stack) / playing.Count : 0 });
            TourEntry mine = playing.Find(e => e.user_no == client_.user_no);
            if (null != mine)
                client_.Send(new TournamentPackets.P_TGM_Rank_INFO { rank = 1 + playing.Count(e => e.stack > mine.stack) });
        }
    }
}

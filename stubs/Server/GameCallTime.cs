// Stand-in for the game server's call time: a seat whose winnings at a table with call time reach the table's profit
// trigger must stay for its release (hands played or minutes), in the game's own packet (21/2401).
using System;
using System.Linq;

namespace Server
{
    public partial class TableSeat
    {
        // Chips bought in at the seat; the call time's state, what is left of it (hands, or seconds while paused) and
        // its end while it runs on time.
        public long buyins;
        public TournamentPhase2 call_time;
        public int call_remain;
        public long call_end;

        public bool InCallTime => TournamentPhase2.start == call_time || TournamentPhase2.running == call_time || TournamentPhase2.pause == call_time;
    }

    public partial class GameHand
    {
        private static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // The table's call time counts hands, or time (the release value is minutes, as the table is made with it).
        private bool ByHand => _table.option.call_time_release_trigger_ty_hand;

        /// <summary>
        /// At a hand's end: a seat's call time starts when its winnings reach the trigger's big blinds, counts the hand
        /// played (or the time), pauses while the player sits out and ends when its release is reached.
        /// </summary>
        private void CallTime()
        {
            ClubPackets._s_club_ringgame_option o = _table.option;
            if (!o.call_time_yn || 0 != _table.tour_no)
                return;
            bool changed = false;
            foreach (TableSeat s in _table.seats)
            {
                TournamentPhase2 was = s.call_time;
                bool played = players.Exists(p => p.seat == s);
                bool away = 0 != (s.state & GameSeats.SitOut);
                if (!s.InCallTime)
                {
                    if (!played || 0 == s.buyins || s.chips + s.topup - s.buyins < Math.Max(1, o.call_time_profit_trigger * BB))
                        continue;
                    s.call_time = TournamentPhase2.start;
                    s.call_remain = ByHand ? o.call_time_release_trigger_value : o.call_time_release_trigger_value * 60;
                    s.call_end = Now + s.call_remain;
                    Console.WriteLine("GS table " + _table.table_no + ": " + _world.ByUserNo(s.user_no)?.nickname + " is on call time, " + s.call_remain + (ByHand ? " hands" : " s"));
                }
                else if (ByHand)
                {
                    s.call_remain -= played ? 1 : 0;
                    s.call_time = s.call_remain <= 0 ? TournamentPhase2.end : away ? TournamentPhase2.pause : TournamentPhase2.running;
                }
                else if (TournamentPhase2.pause == s.call_time && !away)
                {
                    s.call_end = Now + s.call_remain;
                    s.call_time = TournamentPhase2.running;
                }
                else if (TournamentPhase2.pause != s.call_time)
                {
                    s.call_remain = (int)Math.Max(0, s.call_end - Now);
                    s.call_time = s.call_remain <= 0 ? TournamentPhase2.end : away ? TournamentPhase2.pause : TournamentPhase2.running;
                }
                if (TournamentPhase2.end == s.call_time)
                    Console.WriteLine("GS table " + _table.table_no + ": " + _world.ByUserNo(s.user_no)?.nickname + "'s call time ends");
                changed |= was != s.call_time || ByHand && played;
            }
            if (changed)
                ToAll(CallTimeData());
            foreach (TableSeat s in _table.seats.Where(s => TournamentPhase2.end == s.call_time))
                s.call_time = TournamentPhase2.none;
        }

        /// <summary>
        /// The seats on call time (or just released from it), as every window at the table gets them.
        /// </summary>
        public PokerPackets3.P_Call_Time_Data_INFO CallTimeData()
        {
            PokerPackets3.P_Call_Time_Data_INFO info = new PokerPackets3.P_Call_Time_Data_INFO { release_trigger_ty_hand = ByHand };
            foreach (TableSeat s in _table.seats.Where(s => TournamentPhase2.none != s.call_time))
            {
                int left = ByHand || TournamentPhase2.running != s.call_time ? s.call_remain : (int)Math.Max(0, s.call_end - Now);
                info.seat_datas.Add(new PokerPackets3.P_Call_Time_Data_INFO.SeatData { seat = s.seat_idx, state = s.call_time, remain_release_trigger_value = left, timer = Timer(left) });
            }
            return info;
        }
    }
}

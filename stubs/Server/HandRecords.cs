// Stand-in for the game's servers: the hands played at their tables, as the game server keeps them and the lobby's
// career and hand history read them.
using System.Collections.Generic;

namespace Server
{
    public partial class World
    {
        // The hands played at the tables, oldest first; the game server appends each hand as it ends.
        public List<HandRecord> hands = new List<HandRecord>();
    }

    /// <summary>
    /// One hand played at a table: where, the blinds, and what each seated player did and won, with the hand's log
    /// lines in the game's own records.
    /// </summary>
    public class HandRecord
    {
        public long table_no;
        public int club_no;
        public string club_name = "";
        public int tour_no;
        public string game_name = "";
        public TableTypeId si_no;
        public GameCategory2 game_ty;
        public byte max_seat = 9;
        public int sb;
        public int bb;
        public int ante;
        public int hand_idx;
        public long start_time;
        public long end_time;
        public List<HandRecordPlayer> players = new List<HandRecordPlayer>();
        public List<ClubPackets.P_Hnd_Hst_Game_Data> lines = new List<ClubPackets.P_Hnd_Hst_Game_Data>();
    }

    public class HandRecordPlayer
    {
        public long user_no;
        // Chips bought in since the hand before, what the hand paid the player, and that less what the player put in (and
        // with what the player's all-in insurance paid or cost).
        public long buyin;
        public long won;
        public long winnings;
        // The hole cards shown at the showdown.
        public List<ushort> shown = new List<ushort>();
        // Put money in voluntarily, raised before the flop, bet again as the raiser on the flop, re-raised before the
        // flop, went to showdown, won there; and, at a tournament's end, the place taken and the prize.
        public bool vpip;
        public bool pfr;
        public bool cbet;
        public bool three_bet;
        public bool showdown;
        public bool won_showdown;
        public int rank;
        public string prize = "";
    }
}

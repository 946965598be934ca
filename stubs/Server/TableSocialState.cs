// Stand-in for the game's servers: what a table keeps of its talk and its host's options, and what an account keeps of
// the players it met (label names, a label and a note a player).
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Server
{
    public partial class GameTable
    {
        // The table's chat of the day, oldest first (at most data.json's table_social.chat_keep lines).
        public List<ChatLine> chats = new List<ChatLine>();

        // Who waits for a seat, in order.
        public List<long> wait_list = new List<long>();

        // The host's options: started (Unix ms, 0 until started), minutes added, auto extensions left, authorized buy-in.
        public long started_ms;
        public int extended_minutes;
        public int auto_extension_remain = -1;
        public bool authorized_buyin;

        [JsonIgnore]
        public long ExpireSeconds => ((0 == started_ms ? created_ms : started_ms) / 1000) + (option.game_length_minute + extended_minutes) * 60L;
    }

    public class ChatLine
    {
        public ChatItemKind type;
        public sbyte seat_idx = -1;
        public long user_no;
        public string msg = "";
        public long time;
    }

    public partial class Account
    {
        // The names the account gave its labels, by label number (1-10; "" unnamed).
        public List<string> label_names = new List<string>();

        // The label and note it put on other players.
        public List<PlayerNote> player_notes = new List<PlayerNote>();

        public PlayerNote Note(long user_no_, bool add_)
        {
            PlayerNote n = player_notes.Find(it => it.user_no == user_no_);
            if (null == n && add_)
                player_notes.Add(n = new PlayerNote { user_no = user_no_ });
            return n;
        }
    }

    public class PlayerNote
    {
        public long user_no;
        public byte label_num;
        public string note = "";
    }

    /// <summary>
    /// A finished hand as the table's history, results and stats read it: its stage, its log in the game's own
    /// records, the winners, and each player's part.
    /// </summary>
    public class PlayedHand
    {
        public long stage_no;
        public bool is_showdown;
        public PokerMessages.P_Hnd_Hst_Data log = new PokerMessages.P_Hnd_Hst_Data();
        public List<PokerPackets.P_RealTime_Result_Winner> winners = new List<PokerPackets.P_RealTime_Result_Winner>();
        public List<HandPlayer> players = new List<HandPlayer>();
    }

    public class HandPlayer
    {
        public long user_no;
        // Chips bought in before this hand, and what the hand won (less than 0: lost).
        public long buyin;
        public long net;
        public bool vpip;
        public bool preflop_raise;
        public bool showdown;
        public bool won;
    }
}

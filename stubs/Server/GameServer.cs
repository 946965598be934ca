// Stand-in for the game's game server, reached through the lobby server's relay (0xFF01): the ring tables it plays, who has each open and who sits where.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public partial class GameTable
    {
        // The seated players, by seat index (a hand's play adds to them).
        public List<TableSeat> seats = new List<TableSeat>();

        // Who has the table open: the relay sessions its windows reach the game server by.
        [JsonIgnore]
        public readonly List<TableClient> clients = new List<TableClient>();
    }

    public partial class TableSeat
    {
        public sbyte seat_idx;
        public long user_no;
        public long chips;
        public uint state;
    }

    /// <summary>
    /// A table window's relay session: the lobby connection it runs on, its remote key, the user.
    /// </summary>
    public class TableClient
    {
        public LobbyConnection connection;
        public long relay_key;
        public long user_no;

        public bool Send(pk_encoder packet_)
        {
            return connection.Send(packet_, relay_key);
        }
    }

    public static class GameServer
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(11, 1101, (c, po, key) => ConnectVersion(c, po, key));
            ls_.On(11, 1103, (c, po, key) => Connect(c, po, key, world_));
            ls_.On(11, 1121, (c, po, key) => Close(c, po, key, world_));
            ls_.On(11, 1131, (c, po, key) => AppRefresh(c, po, key, world_));
            // The window went to the background or came back: nothing to answer.
            ls_.On(12, 1801, (c, po, key) => { });
        }

        /// <summary>
        /// The table a relay session has open, and its client there (null when it has none); with disbanded_, a disbanded one too.
        /// </summary>
        public static GameTable TableOf(World world_, LobbyConnection c_, long relay_key_, out TableClient client_, bool disbanded_ = false)
        {
            lock (world_)
            {
                foreach (GameTable t in disbanded_ ? world_.tables.Concat(world_.disbanded) : world_.tables)
                {
                    client_ = t.clients.Find(it => it.connection == c_ && it.relay_key == relay_key_);
                    if (null != client_)
                        return t;
                }
            }
            client_ = null;
            return null;
        }

        private static void ConnectVersion(LobbyConnection c_, PacketObject po_, long relay_key_)
        {
            PacketTypes.P_Connect_Version_REQ req = new PacketTypes.P_Connect_Version_REQ();
            if (req.read_relay(po_))
                c_.Send(new PacketTypes.P_Connect_Version_RES { request_uid = req.request_uid, err_cd = ErrorCode.no_error }, relay_key_);
        }

        // Joins the session to the table it names, for the user the lobby server logged in, and sends the table.
        private static void Connect(LobbyConnection c_, PacketObject po_, long relay_key_, World world_)
        {
            PacketTypes.P_Connect_REQ req = new PacketTypes.P_Connect_REQ();
            if (!req.read_relay(po_))
                return;
            // A tournament window that left its table (a re-entry) joins with table 0: the table its player now sits at.
            GameTable table = world_.Table(0 == req.tableNo ? world_.Tour(req.tour_no)?.Entry(req.userNo)?.table_no ?? 0 : req.tableNo);
            Account account = c_.Account;
            ErrorCode err = null == table ? ErrorCode.not_exist_table
                : null == account || account.user_no != req.userNo || account.session_key != req.otp_login_session_key ? ErrorCode.not_login
                : ErrorCode.no_error;
            c_.Send(new PacketTypes.P_Connect_RES { request_uid = req.request_uid, err_cd = err }, relay_key_);
            if (ErrorCode.no_error != err)
                return;
            TableClient client = new TableClient { connection = c_, relay_key = relay_key_, user_no = req.userNo };
            lock (world_)
            {
                table.clients.RemoveAll(it => it.connection == c_ && it.relay_key == relay_key_);
                table.clients.Add(client);
            }
            Console.WriteLine("GS " + account.email + " opens table " + table.table_no);
            client.Send(new PacketTypes.P_Login_INFO { err_cd = ErrorCode.no_error });
            SendTable(client, table, world_, false);
        }

        // The table entry, from what the table keeps: its options, seats and the server's play options.
        private static void SendTable(TableClient client_, GameTable table_, World world_, bool refresh_)
        {
            TournamentTables.Update(world_, table_);
            ClubPackets._s_club_ringgame_option o = table_.option;
            client_.Send(new ClubPackets2.P_Table_Enter_Start_INFO
            {
                si_no = o.SeatNo, is_club_game = 0 != table_.club_no, max_seat = (byte)o.max_players, table_no = (int)table_.table_no,
                is_app_refresh = refresh_, gameLimitTy = BettingLimit.no_limit, gameOptionTy = BetMode.normal, table_name = o.name ?? "",
                tour_type = table_.tour_type, tournament_id = table_.tour_no,
            });
            client_.Send(new PokerPackets3.P_Option_INFO
            {
                si_no = o.SeatNo, gameLimitTy = BettingLimit.no_limit, gameOptionTy = BetMode.normal,
                SBlindChip = o.SmallBlind, BBlindChip = o.BigBlind, AnteChip = o.ante,
                buyinMinChip = (long)o.BigBlind * o.min_buyin_multiply, buyinMaxChip = (long)o.BigBlind * o.max_buyin_multiply,
            });
            TournamentTables.SendEnter(client_, table_, world_);
            PokerPackets3.P_Table_Data_INFO data = new PokerPackets3.P_Table_Data_INFO { dealerSeatIdx = -1, sblindSeatIdx = -1, bblindSeatIdx = -1 };
            lock (world_)
            {
                foreach (TableSeat seat in table_.seats)
                {
                    Account player = world_.ByUserNo(seat.user_no);
                    PokerPackets3.P_Table_Data_INFO.SEAT_DATA s = new PokerPackets3.P_Table_Data_INFO.SEAT_DATA { seatIdx = seat.seat_idx, seatState = seat.state };
                    s.userData.user_no = seat.user_no;
                    s.userData.user_id = ClubAnswers.UserId(player);
                    s.userData.nickname = null == player ? "" : player.nickname;
                    s.userData.user_chip = seat.chips;
                    data.seatDataList.Add(s);
                }
            }
            GameHand.Of(table_, world_).Describe(data, client_.user_no);
            client_.Send(data);
            if (table_.seats.Exists(s => s.InCallTime))
                client_.Send(GameHand.Of(table_, world_).CallTimeData());
            JToken play = world_.Data["table_play_option"];
            client_.Send(new ClubPackets2.P_Play_Option_INFO
            {
                handHistoryMaxStageCnt = (byte)(play?.Value<int>("hand_history_max_stage_cnt") ?? 0),
                sitout_keep_time = play?.Value<int>("sitout_keep_time") ?? 0,
            });
            TableSocialAnswers.SendEnter(client_, table_, world_);
            client_.Send(new ClubPackets2.P_Table_Enter_Complete_INFO { err_cd = ErrorCode.no_error });
        }

        // The window asks for the table again (after a lost lobby link, a changed display).
        private static void AppRefresh(LobbyConnection c_, PacketObject po_, long relay_key_, World world_)
        {
            PacketTypes.P_App_Refresh_REQ req = new PacketTypes.P_App_Refresh_REQ();
            if (!req.read_relay(po_))
                return;
            GameTable table = TableOf(world_, c_, relay_key_, out TableClient client);
            c_.Send(new PacketTypes.P_App_Refresh_RES { request_uid = req.request_uid, err_cd = null == table ? ErrorCode.not_login : ErrorCode.no_error }, relay_key_);
            if (null != table)
                SendTable(client, table, world_, true);
        }

        // Leaving: the session's client leaves the table.
        private static void Close(LobbyConnection c_, PacketObject po_, long relay_key_, World world_)
        {
            PacketTypes.P_Close_REQ req = new PacketTypes.P_Close_REQ();
            if (!req.read_relay(po_))
                return;
            GameTable table = TableOf(world_, c_, relay_key_, out TableClient client, true);
            c_.Send(new PacketTypes.P_Close_RES { request_uid = req.request_uid, err_cd = null == table ? ErrorCode.not_login : ErrorCode.no_error }, relay_key_);
            if (null == table)
                return;
            lock (world_)
            {
                table.clients.Remove(client);
                GameSeats.Leave(world_, table, client.user_no);
                if (0 == table.clients.Count)
                    world_.disbanded.Remove(table);
            }
            Console.WriteLine("GS " + c_.Account?.email + " leaves table " + table.table_no);
            client.Send(new ClubPackets2.P_Table_Leave_Complete_INFO());
        }
    }
}

// Stand-in for the game server's buy-in authorization at a club's ring table: at a table whose host turned authorized
// buy-in on, a seat waits for a host's answer (12/3041-3047), in the game's own packets.
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;

namespace Server
{
    public partial class GameTable
    {
        // The players who asked for a seat and wait for a host's answer, and those a host let sit down once.
        public List<BuyinAsk> buyin_asks = new List<BuyinAsk>();
        public List<long> buyin_approved = new List<long>();
    }

    public class BuyinAsk
    {
        public long user_no;
        public sbyte seat_idx;
    }

    public static class TableAuthorization
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            TableSocialAnswers.Relay(ls_, world_, 12, 3043, List);
            TableSocialAnswers.Relay(ls_, world_, 12, 3045, Process);
        }

        /// <summary>
        /// A seat asked for: a host, or any player while authorized buy-in is off, sits at once, a player a host
        /// approved sits once; any other waits (must_authorized_buyin) and the hosts at the table hear of the ask.
        /// </summary>
        public static ErrorCode SitDown(World world_, GameTable table_, long user_no_, sbyte seat_idx_)
        {
            if (!table_.authorized_buyin || TableSocialAnswers.IsHost(world_, table_, user_no_) || table_.buyin_approved.Remove(user_no_))
                return ErrorCode.no_error;
            table_.buyin_asks.RemoveAll(a => a.user_no == user_no_);
            table_.buyin_asks.Add(new BuyinAsk { user_no = user_no_, seat_idx = seat_idx_ });
            Console.WriteLine("GS table " + table_.table_no + ": " + world_.ByUserNo(user_no_)?.email + " asks to buy in at seat " + seat_idx_);
            ToHosts(world_, table_, new ClubPackets2.P_Club_Auth_Buyin_Register_INFO { is_exist = true }, null);
            world_.Save();
            return ErrorCode.must_authorized_buyin;
        }

        private static void ToHosts(World world_, GameTable table_, pk_encoder packet_, TableClient except_)
        {
            foreach (TableClient client in table_.clients.Where(c => c != except_ && TableSocialAnswers.IsHost(world_, table_, c.user_no)).ToList())
                client.Send(packet_);
        }

        // 12/3043: the asks of the players who still have the table_ open, for a host.
        private static void List(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_Auth_Buyin_List_REQ req = new ClubPackets2.P_Club_Auth_Buyin_List_REQ();
            if (!req.read_relay(po_))
                return;
            ClubPackets2.P_Club_Auth_Buyin_List_RES res = new ClubPackets2.P_Club_Auth_Buyin_List_RES { err_cd = ErrorCode.not_club_manager };
            lock (world_)
            {
                if (TableSocialAnswers.IsHost(world_, table_, client_.user_no))
                {
                    res.err_cd = ErrorCode.no_error;
                    table_.buyin_asks.RemoveAll(a => !GameSeats.Online(table_, a.user_no));
                    res.user_list.AddRange(table_.buyin_asks.Select(a => world_.ByUserNo(a.user_no)).Select(a => new ClubPackets2.P_Club_Auth_Buyin_List_RES.UserData
                    {
                        user = new PokerMessages.P_User_Base { user_no = a.user_no, user_id = ClubAnswers.UserId(a), nickname = a.nickname ?? "", country_code = "US" },
                    }));
                }
            }
            client_.Send(ClubAnswers.Blank(res));
        }

        // 12/3045: a host approves or refuses one ask (user 0: all of them); each player hears the answer with the seat asked for.
        private static void Process(World world_, GameTable table_, TableClient client_, PacketObject po_)
        {
            ClubPackets2.P_Club_Auth_Buyin_Process_REQ req = new ClubPackets2.P_Club_Auth_Buyin_Process_REQ();
            if (!req.read_relay(po_))
                return;
            lock (world_)
            {
                List<BuyinAsk> answered = table_.buyin_asks.FindAll(a => 0 == req.user_no || a.user_no == req.user_no);
                ErrorCode err = !TableSocialAnswers.IsHost(world_, table_, client_.user_no) ? ErrorCode.not_club_manager
                    : 0 == answered.Count ? ErrorCode.cant_find_player : ErrorCode.no_error;
                if (ErrorCode.no_error == err)
                {
                    foreach (BuyinAsk ask in answered)
                    {
                        table_.buyin_asks.Remove(ask);
                        if (req.is_approve)
                            table_.buyin_approved.Add(ask.user_no);
                        GameSeats.ToUser(table_, ask.user_no, new ClubPackets2.P_Club_Auth_Buyin_Process_INFO { user_no = ask.user_no, is_approve = req.is_approve, reserve_seat = ask.seat_idx });
                        Console.WriteLine("GS table " + table_.table_no + ": buy-in of " + world_.ByUserNo(ask.user_no)?.email + (req.is_approve ? " approved" : " refused") + " by " + world_.ByUserNo(client_.user_no)?.email);
                    }
                    world_.Save();
                }
                bool remain = table_.buyin_asks.Count > 0;
                client_.Send(new ClubPackets2.P_Club_Auth_Buyin_Process_RES { err_cd = err, user_no = req.user_no, is_approve = req.is_approve, is_remain_applicant = remain });
                if (ErrorCode.no_error == err)
                    ToHosts(world_, table_, new ClubPackets2.P_Club_Auth_Buyin_Register_INFO { is_exist = remain }, client_);
            }
        }
    }
}

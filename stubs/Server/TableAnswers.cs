// Stand-in for the game's lobby server (LS): the answers that send a player to the game server of a ring table, in the game's own packets.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using tortenia;

namespace Server
{
    public partial class Account
    {
        // The private tables (0, table) and club tournaments (tour, 0) whose password the account gave since the server started.
        [JsonIgnore]
        public HashSet<(int tour, long table)> passwords = new HashSet<(int tour, long table)>();

        public bool MustGivePassword(int tour_no_, long table_no_, string private_pwd_)
        {
            return !string.IsNullOrEmpty(private_pwd_) && !passwords.Contains((tour_no_, table_no_));
        }
    }

    public static class TableAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1033, (c, po, key) => GsInfoBefore(c, po, world_));
            ls_.On(90, 1031, (c, po, key) => GsInfo(c, po, world_, api_.LsPort));
            ls_.On(93, 1371, (c, po, key) => CheckPassword(c, po, world_));
            ls_.On(93, 1016, (c, po, key) => ClubMainLobbyEnd(c, po));
            // A table window tells the LS it left the tour list and joined the club lounge: nothing to answer.
            ls_.On(91, 2186, (c, po, key) => { });
            ls_.On(93, 8011, (c, po, key) => { });
        }

        // Before a table opens: is it there, and does it take a password (a private ring table asks for it, 93/1371, once).
        private static void GsInfoBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_GS_Info_Before_REQ req = new ProfileMessages.P_GS_Info_Before_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            GameTable table = world_.Table(req.table_no);
            ProfileMessages.P_GS_Info_Before_RES res = new ProfileMessages.P_GS_Info_Before_RES
            {
                request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no, table_no = req.table_no,
                err_cd = null == table ? ErrorCode2.invalid_table
                    : 0 == req.tour_no && c_.Account.MustGivePassword(0, req.table_no, table.option.private_pwd) ? ErrorCode2.club_must_check_pwd : ErrorCode2.no_error,
                private_yn = null != table && !string.IsNullOrEmpty(table.option.private_pwd),
            };
            c_.Send(res);
        }

        // The password of a private ring table (tour 0) or club tournament (table 0): the right one opens it to the account.
        private static void CheckPassword(LobbyConnection c_, PacketObject po_, World world_)
        {
            ClubPackets3.P_Club_Check_Password_REQ req = new ClubPackets3.P_Club_Check_Password_REQ();
            if (!req.read(po_) || null == c_.Account)
                return;
            string pwd;
            lock (world_)
                pwd = 0 != req.tour_no ? world_.Tour(req.tour_no)?.private_pwd : world_.Table(req.table_no)?.option.private_pwd;
            ClubPackets3.P_Club_Check_Password_RES res = new ClubPackets3.P_Club_Check_Password_RES
            {
                request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no, table_no = req.table_no,
                err_cd = null == pwd ? (0 != req.tour_no ? ErrorCode2.db_mtt_not_exist_tour : ErrorCode2.invalid_table)
                    : pwd != req.private_pwd ? ErrorCode2.club_not_match_pwd : ErrorCode2.no_error
            };
            if (ErrorCode2.no_error == res.err_cd)
                c_.Account.passwords.Add((req.tour_no, req.table_no));
            Console.WriteLine("LS " + c_.Account.email + " password for " + (0 != req.tour_no ? "tournament " + req.tour_no : "table " + req.table_no) + ": " + res.err_cd);
            c_.Send(res);
        }

        // The game server of the table: this machine, behind the LS's relay (GameServer.cs).
        private static void GsInfo(LobbyConnection c_, PacketObject po_, World world_, int port_)
        {
            ProfileMessages.P_GS_Info_REQ req = new ProfileMessages.P_GS_Info_REQ();
            if (!req.read(po_))
                return;
            GameTable table = world_.Table(req.table_no);
            ProfileMessages.P_GS_Info_RES res = new ProfileMessages.P_GS_Info_RES
            {
                request_uid = req.request_uid, gc_index = req.gc_index, gc_key_relay = req.gc_key_relay,
                club_no = req.club_no, tour_no = req.tour_no, table_no = req.table_no,
                err_cd = null == table ? ErrorCode2.invalid_table : ErrorCode2.no_error,
            };
            if (null != table)
            {
                res.GsNo = table.gs_no;
                res.Ip = "127.0.0.1";
                res.port = port_;
            }
            c_.Send(res);
        }

        private static void ClubMainLobbyEnd(LobbyConnection c_, PacketObject po_)
        {
            ClubPackets3.P_Club_Main_Lobby_End_REQ req = new ClubPackets3.P_Club_Main_Lobby_End_REQ();
            if (req.read(po_))
                c_.Send(new ClubPackets3.P_Club_Main_Lobby_End_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error });
        }
    }
}

// Stand-in for the game's lobby server (LS): the answers that send a player to the game server of a ring table, in the game's own packets.
using tortenia;

namespace Server
{
    public static class TableAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1033, (c, po, key) => GsInfoBefore(c, po, world_));
            ls_.On(90, 1031, (c, po, key) => GsInfo(c, po, world_, api_.LsPort));
            ls_.On(93, 1016, (c, po, key) => ClubMainLobbyEnd(c, po));
            // A table window tells the LS it left the tour list and joined the club lounge: nothing to answer.
            ls_.On(91, 2186, (c, po, key) => { });
            ls_.On(93, 8011, (c, po, key) => { });
        }

        // Before a table opens: is it there, and does it take a password.
        private static void GsInfoBefore(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_GS_Info_Before_REQ req = new ProfileMessages.P_GS_Info_Before_REQ();
            if (!req.read(po_))
                return;
            GameTable table = world_.Table(req.table_no);
            ProfileMessages.P_GS_Info_Before_RES res = new ProfileMessages.P_GS_Info_Before_RES
            {
                request_uid = req.request_uid, club_no = req.club_no, tour_no = req.tour_no, table_no = req.table_no,
                err_cd = null == table ? ErrorCode2.invalid_table : ErrorCode2.no_error,
                private_yn = null != table && !string.IsNullOrEmpty(table.option.private_pwd),
            };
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

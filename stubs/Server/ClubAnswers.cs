// Stand-in for the game's lobby server (LS): the club answers (category 93), from the clubs the world keeps, in the game's own packets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public static partial class ClubAnswers
    {
        // Names of 4 to 20 characters, as the create popup lets through at least 4.
        public const int NameMin = 4, NameMax = 20;

        // Clubs a user may belong to (the club slide refuses a search at 40).
        public const int MaxClubs = 40;

        private static World s_world;
        private static LobbyServer s_ls;
        private static readonly object s_gate = new object();

        // A process may run more than one server, one after another (the tests do): an answer works on the world and
        // server it was registered with, not the last ones registered.
        private static LobbyServer.Handler Bound(LobbyServer.Handler handler_)
        {
            World world = s_world;
            LobbyServer ls = s_ls;
            return (c, po, key) =>
            {
                lock (s_gate)
                {
                    s_world = world;
                    s_ls = ls;
                    handler_(c, po, key);
                }
            };
        }

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            s_world = world_;
            s_ls = ls_;
            On<P_Club_Main_Lobby_Start_REQ>(ls_, 1013, MainLobby);
            On<P_Club_Create_Before_REQ>(ls_, 1023, (a, req) => new P_Club_Create_Before_RES
            {
                err_cd = s_world.ClubsOf(a.user_no).Count >= MaxClubs ? ErrorCode2.club_join_cnt : ErrorCode2.no_error
            });
            On<P_Club_Create_REQ>(ls_, 1021, (a, req) =>
            {
                ErrorCode2 err = Create(a, req.club_name, req.club_img, req.club_notice, req.club_cover_img, out Club club);
                return new P_Club_Create_RES { err_cd = err, club_info = Info(club) };
            });
            On<P_Club_Create_Step2_REQ>(ls_, 1031, (a, req) =>
            {
                ErrorCode2 err = Create(a, req.club_name, req.club_img, req.club_notice, req.club_cover_img, out Club club);
                return new P_Club_Create_Step2_RES { err_cd = err, club_info = Info(club), jewel = a.jewel };
            });
            On<P_Club_Join_Search_REQ>(ls_, 1041, JoinSearch);
            On<P_Club_Join_REQ>(ls_, 1051, Join);
            On<P_Club_Lobby_View_Start_REQ>(ls_, 1303, LobbyView);
            On<P_Club_Lobby_View_End_REQ>(ls_, 1306, (a, req) => new P_Club_Lobby_View_End_RES());
            RegisterGames(ls_, api_);
            RegisterTournaments(ls_);
            RegisterJackpots(ls_);
            RegisterTickets(ls_);
            RegisterMembers(ls_);
            RegisterChips(ls_);
            RegisterAgents(ls_);
            RegisterGifts(api_);
            RegisterSettings(ls_);
            RegisterAdmin(ls_, api_);
            RegisterUnions(ls_);
            RegisterLeaderboards(ls_, api_);
        }

        /// <summary>
        /// Answers 93/low_ for a logged-in connection: reads the request, computes the answer with the world locked,
        /// saves what changed, and sends the answer (if any) with the request's uid.
        /// </summary>
        public static void On<TReq>(LobbyServer ls_, int low_, Func<Account, TReq, pk_encoder> answer_) where TReq : pk_encoder, new()
        {
            ls_.On(93, low_, Bound((c, po, key) =>
            {
                TReq req = new TReq();
                if (!req.read(po) || null == c.Account)
                    return;
                pk_encoder res;
                lock (s_world)
                {
                    res = answer_(c.Account, req);
                    s_world.Save();
                }
                if (null != res)
                {
                    res.request_uid = req.request_uid;
                    c.Send(Blank(res));
                }
            }));
        }

        /// <summary>
        /// Sends packet_ to each lobby connection of user_no_ (a push).
        /// </summary>
        public static void Push(long user_no_, pk_encoder packet_)
        {
            foreach (LobbyConnection c in s_ls.ConnectionsOf(user_no_))
                c.Send(Blank(packet_));
        }

        // Strings a packet leaves null go on the wire empty, in nested packets and lists too.
        public static T Blank<T>(T packet_)
        {
            if (null == packet_)
                return packet_;
            foreach (FieldInfo f in packet_.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(packet_);
                if (f.FieldType == typeof(string) && null == v)
                    f.SetValue(packet_, "");
                else if (v is pk_encoder)
                    Blank(v);
                else if (v is IList list && !(v is Array))
                    foreach (object item in list)
                        Blank(item);
            }
            return packet_;
        }

        private static long NowMs => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>
        /// The club of club_no_ when user_no_ is a member of it, else null and the error to answer.
        /// </summary>
        private static Club MemberClub(int club_no_, long user_no_, out ErrorCode2 err_)
        {
            Club club = s_world.Club(club_no_);
            err_ = null == club ? ErrorCode2.ls_mst_club_no_not_found : null == club.Member(user_no_) ? ErrorCode2.not_club_member : ErrorCode2.no_error;
            return 0 == err_ ? club : null;
        }

        private static ErrorCode2 Create(Account a_, string name_, string img_, string notice_, string cover_, out Club club_)
        {
            club_ = null;
            string name = (name_ ?? "").Trim();
            if (name.Length < NameMin || name.Length > NameMax)
                return ErrorCode2.invalid_club_name_length;
            if (s_world.clubs.Exists(c => string.Equals(c.name, name, StringComparison.OrdinalIgnoreCase)))
                return ErrorCode2.club_Already_used;
            if (s_world.ClubsOf(a_.user_no).Count >= MaxClubs)
                return ErrorCode2.club_join_cnt;
            int no = s_world.next_club_no++;
            club_ = new Club
            {
                club_no = no, club_id = (100000 + no).ToString(), name = name, img = img_ ?? "", notice = notice_ ?? "",
                cover_img = cover_ ?? "", created_ms = NowMs, balance = (long?)s_world.Data["club_start_balance"] ?? 0
            };
            club_.members.Add(new ClubMember { user_no = a_.user_no, role = ClubPermissions.RoleCodes.Master, joined_ms = NowMs });
            s_world.clubs.Add(club_);
            Console.WriteLine("LS club " + club_.club_id + " \"" + name + "\" created by " + a_.email);
            return ErrorCode2.no_error;
        }

        public static ClubPackets._s_club_info Info(Club club_)
        {
            ClubPackets._s_club_info info = new ClubPackets._s_club_info();
            if (null == club_)
                return info;
            info.club_no = club_.club_no;
            info.club_id = club_.club_id;
            info.club_name = club_.name;
            info.contry_code = club_.country_code;
            info.club_notice = club_.notice;
            info.club_img = club_.img;
            info.club_image_prve = club_.img;
            info.club_cover_img = club_.cover_img;
            info.club_cover_img_prev = club_.cover_img;
            info.club_user_cnt = club_.members.Count;
            info.players = club_.members.Count;
            info.club_game_cnt = GameCount(club_);
            return info;
        }

        private static ClubPackets._s_club_lobby_data LobbyData(Club club_, ClubMember m_)
        {
            return new ClubPackets._s_club_lobby_data
            {
                club_no = club_.club_no, club_id = club_.club_id, club_name = club_.name, role = m_.role, club_chip = m_.chip,
                club_game_cnt = GameCount(club_), club_img = club_.img, club_img_prev = club_.img, club_cover_img = club_.cover_img,
                club_cover_img_prev = club_.cover_img, players = club_.members.Count, curr_symbol = club_.currency,
                union_no = s_world.UnionOf(club_.club_no)?.union_no ?? 0, union_name = s_world.UnionOf(club_.club_no)?.name
            };
        }

        private static P_Club_Main_Lobby_Start_RES MainLobby(Account a_, P_Club_Main_Lobby_Start_REQ req_)
        {
            P_Club_Main_Lobby_Start_RES res = new P_Club_Main_Lobby_Start_RES
            {
                center_club_no = req_.center_club_no, center_union_no = req_.center_union_no, is_requset_club_list = req_.is_requset_club_list
            };
            if (req_.is_requset_club_list)
            {
                foreach (Club club in s_world.ClubsOf(a_.user_no))
                    res.list.Add(LobbyData(club, club.Member(a_.user_no)));
                Console.WriteLine("LS club main lobby: " + (0 == res.list.Count ? "no clubs" : res.list.Count + " club(s)"));
            }
            return res;
        }

        // By the club's id or its name.
        private static P_Club_Join_Search_RES JoinSearch(Account a_, P_Club_Join_Search_REQ req_)
        {
            string key = (req_.club_name_or_id ?? "").Trim();
            Club club = s_world.clubs.Find(c => c.club_id == key || string.Equals(c.name, key, StringComparison.OrdinalIgnoreCase));
            P_Club_Join_Search_RES res = new P_Club_Join_Search_RES { referrer_user_id = req_.referrer_user_id };
            if (null == club)
                res.err_cd = ErrorCode2.club_none;
            else if (null != club.Member(a_.user_no))
                res.err_cd = ErrorCode2.club_Already_join;
            else if (s_world.ClubsOf(a_.user_no).Count >= MaxClubs)
                res.err_cd = ErrorCode2.club_join_cnt;
            if (ErrorCode2.no_error != res.err_cd)
                return res;
            res.is_auto_approve = club.auto_approve;
            res.club_no = club.club_no;
            res.club_id = club.club_id;
            res.club_name = club.name;
            res.country_code = club.country_code;
            res.club_img = club.img;
            res.club_img_prev = club.img;
            res.club_user_cnt = club.members.Count;
            res.master_name = s_world.ByUserNo(club.Master?.user_no ?? 0)?.nickname ?? "";
            return res;
        }

        // An application, or a membership at once where the club approves by itself; the club's managers hear of it.
        private static P_Club_Join_RES Join(Account a_, P_Club_Join_REQ req_)
        {
            Club club = s_world.Club(req_.club_no);
            P_Club_Join_RES res = new P_Club_Join_RES();
            if (null == club)
                res.err_cd = ErrorCode2.club_none;
            else if (null != club.Member(a_.user_no))
                res.err_cd = ErrorCode2.club_Already_join;
            else if (club.applicants.Exists(p => p.user_no == a_.user_no))
                res.err_cd = ErrorCode2.club_Already_apply;
            else if (s_world.ClubsOf(a_.user_no).Count >= MaxClubs)
                res.err_cd = ErrorCode2.club_join_cnt;
            if (ErrorCode2.no_error != res.err_cd)
                return res;
            res.is_auto_approve = club.auto_approve;
            if (club.auto_approve)
            {
                club.members.Add(new ClubMember { user_no = a_.user_no, joined_ms = NowMs });
                Console.WriteLine("LS club " + club.club_id + ": " + a_.email + " joined");
            }
            else
            {
                club.applicants.Add(new ClubApplicant { user_no = a_.user_no, memo = req_.club_Apply_memo ?? "", referrer_user_id = req_.referrer_user_id ?? "", applied_ms = NowMs });
                Console.WriteLine("LS club " + club.club_id + ": " + a_.email + " applied");
            }
            foreach (ClubMember m in club.members)
            {
                if (ClubPermissions.IsManagerOrMaster(m.role))
                    Push(m.user_no, new P_Club_Join_INFO { club_no = club.club_no });
            }
            return res;
        }

        private static P_Club_Lobby_View_Start_RES LobbyView(Account a_, P_Club_Lobby_View_Start_REQ req_)
        {
            P_Club_Lobby_View_Start_RES res = new P_Club_Lobby_View_Start_RES();
            Club club = MemberClub(req_.club_no, a_.user_no, out res.err_cd);
            if (null == club)
                return res;
            ClubMember m = club.Member(a_.user_no);
            res.club_data = Info(club);
            res.club_data.union_no = s_world.UnionOf(club.club_no)?.union_no ?? 0;
            res.user_data.role = m.role;
            res.user_data.club_chip = m.chip;
            res.user_data.curr_symbol = club.currency;
            res.user_data.is_applicant_noti = ClubPermissions.IsManagerOrMaster(m.role) && 0 < club.applicants.Count;
            res.user_data.is_can_create_game = ClubPermissions.IsManagerOrMaster(m.role);
            res.use_jackpot = club.use_jackpot;
            return res;
        }

        private static int GameCount(Club club_)
        {
            return s_world.tables.FindAll(t => t.club_no == club_.club_no && 0 == t.tour_no).Count;
        }
    }
}

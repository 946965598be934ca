// Stand-in for the game's lobby server (LS): the answers of the start and the login, in the game's own packets.
using System;
using System.Collections.Generic;
using tortenia;

namespace Server
{
    public static partial class Program
    {
        /// <summary>
        /// After each lobby-server login has been answered: the pushes an area sends a user who logs in.
        /// </summary>
        public static event Action<LobbyConnection> LoggedIn;

        /// <summary>
        /// The answers of the start and the login, then each area's: every class here with a
        /// public static Register(LobbyServer, ApiServer, World) registers its own (in its own file), and may replace these.
        /// </summary>
        public static void RegisterAnswers(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 21001, (c, po, key) => VersionCertify(c, po, world_));
            ls_.On(90, 21011, (c, po, key) => Login(c, po, world_, ls_));
            ls_.On(93, 1013, (c, po, key) => ClubMainLobby(c, po));
            ls_.On(90, 21021, (c, po, key) => LoginUpdate(c, po));
            ls_.On(90, 9011, (c, po, key) => ServerTime(c, po));
            ls_.On(90, 1081, (c, po, key) => Notification(c, po));
            ls_.On(90, 21041, (c, po, key) => { });
            foreach (Type type in typeof(Program).Assembly.GetTypes())
            {
                System.Reflection.MethodInfo register = type.GetMethod("Register", new[] { typeof(LobbyServer), typeof(ApiServer), typeof(World) });
                if (null != register && register.IsStatic)
                    register.Invoke(null, new object[] { ls_, api_, world_ });
            }
        }

        private static void LoginUpdate(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_CONN_Login_Update_REQ req = new ProfileMessages.P_CONN_Login_Update_REQ();
            if (req.read(po_))
                c_.Send(new ProfileMessages.P_CONN_Login_Update_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error });
        }

        // Echoes the client's clock beside this machine's.
        private static void ServerTime(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Server_Time_REQ req = new ProfileMessages.P_Server_Time_REQ();
            if (!req.read(po_))
                return;
            DateTime now = DateTime.UtcNow;
            c_.Send(new ProfileMessages.P_Server_Time_RES
            {
                request_uid = req.request_uid, relay_client_time = req.relay_client_time,
                relay_client_time_millisecond = (ushort)req.relay_client_time_millisecond,
                server_time = new DateTimeOffset(now).ToUnixTimeSeconds(), server_time_millisecond = (ushort)now.Millisecond,
                relay_gc_key = req.relay_gc_key
            });
        }

        // The account has no inbox and no events: nothing new.
        private static void Notification(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Notification_REQ req = new ProfileMessages.P_Notification_REQ();
            if (req.read(po_))
                c_.Send(new ProfileMessages.P_Notification_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, club_no = req.club_no,
                    only_refresh_bravonor_event_bahama = req.only_refresh_bravonor_event_bahama });
        }

        // A protocol version below the kept lowest one is refused.
        private static void VersionCertify(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Version_Certify_REQ req = new ProfileMessages.P_Version_Certify_REQ();
            if (!req.read(po_))
                return;
            ProfileMessages.P_Version_Certify_RES res = new ProfileMessages.P_Version_Certify_RES();
            res.request_uid = req.request_uid;
            res.err_cd = Version.TryParse(world_.min_protocol_version, out Version min) && Version.TryParse(req.cl_version, out Version cl) && cl < min
                ? ErrorCode2.less_then_min_version : ErrorCode2.no_error;
            res.cl_time = req.cl_time;
            res.sv_time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            c_.Send(res);
        }

        /// <summary>
        /// A login takes the token the API login issued (once), an auto-login the auto-login password
        /// this server gave at the last login, a relogin the session key. A blocked account is refused; one
        /// logged in elsewhere is asked to end that session first; one with steps pending (popup1/popup2) gets them.
        /// </summary>
        private static void Login(LobbyConnection c_, PacketObject po_, World world_, LobbyServer ls_)
        {
            ProfileMessages.P_CONN_Login_V2_REQ req = new ProfileMessages.P_CONN_Login_V2_REQ();
            if (!req.read(po_))
                return;
            ProfileMessages.P_CONN_Login_V2_RES res = new ProfileMessages.P_CONN_Login_V2_RES();
            res.request_uid = req.request_uid;
            res.login_ty = req.login_ty;
            res.login_acc_ty = req.login_acc_ty;
            lock (world_)
            {
                Account account_ = string.IsNullOrEmpty(req.login_pw) ? null : world_.accounts.Find(a =>
                    (LoginKind.login == req.login_ty && req.login_pw == a.access_token && "" == a.mfa_code) ||
                    (LoginKind.auto_login == req.login_ty && req.login_pw == a.auto_login_pw) ||
                    (LoginKind.relogin == req.login_ty && req.relogin_user_no == a.user_no && req.login_pw == a.session_key));
                if (null == account_)
                {
                    res.err_cd = LoginKind.login == req.login_ty ? ErrorCode2.private_api_invalid_parameter : ErrorCode2.db_auto_login_token_expired;
                    Console.WriteLine("LS login refused (" + req.login_ty + ")");
                    c_.Send(res);
                    return;
                }
                res.forced_update_app_version = world_.forced_update_app_version;
                List<LobbyConnection> others = ls_.ConnectionsOf(account_.user_no).FindAll(o => o != c_);
                res.err_cd = account_.blocked ? ErrorCode2.db_login_login_block
                    : LoginKind.relogin != req.login_ty && 0 < others.Count && !req.terminate_pre_connection ? ErrorCode2.login_multi_login_info
                    : 0 != account_.popup1 || 0 != account_.popup2 ? ErrorCode2.no_error_value_1 : ErrorCode2.no_error;
                if (ErrorCode2.no_error != res.err_cd)
                {
                    res.popup1 = account_.popup1;
                    res.popup2 = account_.popup2;
                    res.pre_vdb_user_key = account_.user_no.ToString();
                    res.UserData.nickname = account_.nickname;
                    res.selectable_nicknames_json = AccountAnswers.SelectableNicknames(world_, account_);
                    Console.WriteLine("LS login " + account_.email + " (" + req.login_ty + ") -> " + res.err_cd);
                    c_.Send(res);
                    return;
                }
                others.ForEach(o => o.Close());
                if (LoginKind.login == req.login_ty)
                {
                    account_.access_token = "";
                    account_.auto_login_pw = Account.NewKey();
                }
                account_.session_key = Account.NewKey();
                account_.login_device = req.device_id;
                account_.login_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                world_.Save();
                c_.Account = account_;
                res.err_cd = ErrorCode2.no_error;
                res.login_id_relay = account_.email;
                res.email = account_.email;
                res.linked_email = account_.email;
                res.UserData.user_no = account_.user_no;
                res.UserData.nickname = account_.nickname;
                ShopAnswers.LoginState(res, account_);
                res.UserData.country_code = account_.country;
                res.UserData.avatar_ty = (AvatarKind)account_.avatar_ty;
                res.UserData.avatar_id = account_.avatar_id;
                res.UserData.avatar_url = account_.avatar_url;
                res.login_session_key = account_.session_key;
                res.otp_login_session_key = account_.session_key;
                res.auto_login_pw = account_.auto_login_pw;
                res.lang = 0 == account_.lang ? req.lang : (LanguageCode)account_.lang;
            }
            Console.WriteLine("LS login " + res.email + " (" + req.login_ty + ")");
            c_.Send(res);
            LoggedIn?.Invoke(c_);
        }

        // The account belongs to no club yet: the club lobby starts empty.
        public static void ClubMainLobby(LobbyConnection c_, PacketObject po_)
        {
            ClubPackets3.P_Club_Main_Lobby_Start_REQ req = new ClubPackets3.P_Club_Main_Lobby_Start_REQ();
            if (!req.read(po_))
                return;
            ClubPackets3.P_Club_Main_Lobby_Start_RES res = new ClubPackets3.P_Club_Main_Lobby_Start_RES();
            res.request_uid = req.request_uid;
            res.center_club_no = req.center_club_no;
            res.center_union_no = req.center_union_no;
            res.is_requset_club_list = req.is_requset_club_list;
            Console.WriteLine("LS club main lobby: no clubs");
            c_.Send(res);
        }
    }
}

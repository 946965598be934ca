// Stand-in for the game's servers: the answers of the profile and settings screens (profile, avatar, password change,
// citizenship, account deletion, KYC, language and settings), from the account they keep and data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using tortenia;

namespace Server
{
    public static class ProfileSettingsAnswers
    {
        // The API's answer to a request it refuses (no session, a wrong password, a value it does not take).
        private static JObject Refused => new JObject { ["result"] = ApiServer.WrongPassword, ["code"] = "" };

        private static JObject Done => new JObject { ["result"] = 0, ["code"] = "" };

        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1191, (c, po, key) => ProfileChangeBefore(c, po));
            ls_.On(90, 1193, (c, po, key) => KycGet(c, po));
            ls_.On(90, 1195, (c, po, key) => KycRejectInfo(c, po));
            ls_.On(90, 1235, (c, po, key) => NftDisconnect(c, po, world_));
            ls_.On(90, 1237, (c, po, key) => NftSearch(c, po, api_, world_));
            ls_.On(90, 2001, (c, po, key) => SettingChange(c, po, world_));
            ls_.On(90, 2011, (c, po, key) => SettingGet(c, po));
            Program.LoggedIn += c => DeletionPending(c);

            api_.On("/cyverel", "17", req => WithAccount(world_, req, a => ChangePassword(world_, a, req)));
            api_.On("/cyverel", "18", req => WithAccount(world_, req, a => new JObject { ["result"] = 0, ["code"] = "", ["list1"] = world_.Data["avatars"] ?? new JArray(), ["list2"] = new JArray() }));
            api_.On("/cyverel", "19", req => WithAccount(world_, req, a => ChangeAvatar(world_, a, Number(req.Field("avatar_ty")), (int)Number(req.Field("avatar_id")), req.Field("avatar_url"))));
            api_.On("/cyverel_image", "20", req => WithAccount(world_, req, a => CustomAvatar(world_, api_, a, req, (byte)AvatarKind.custom)));
            api_.On("/cyverel_image", "21", req => WithAccount(world_, req, a => "" == a.nft_wallet ? Refused : CustomAvatar(world_, api_, a, req, (byte)AvatarKind.nft)));
            api_.On("/cyverel", "22", req => WithAccount(world_, req, a => Citizenships(world_, a)));
            api_.On("/cyverel", "23", req => WithAccount(world_, req, a => ChangeCitizenship(world_, a, req.Field("citizenship"))));
            api_.On("/cyverel", "29", req => WithAccount(world_, req, a => "1" == req.Field("email_yn") && req.Field("password") != a.password ? Refused : Done));
            api_.On("/cyverel", "28", req => WithAccount(world_, req, a => SetDeletion(world_, a, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())));
            api_.On("/cyverel", "26", req => WithAccount(world_, req, a => SetDeletion(world_, a, 0)));
            api_.On("/kyc", "", req => WithAccount(world_, req, a => KycUpload(world_, a, req)));

            // kyc EMAIL verify | kyc EMAIL reject ITEM[,ITEM...] REASON...: the review of the documents an account sent.
            Commands.On("kyc", (w, ls, words) => Console.WriteLine(KycReview(w, ls, words)));
            // nft EMAIL WALLET: the wallet an account connected on the wallet's own page.
            Commands.On("nft", (w, ls, words) => Console.WriteLine(NftConnect(w, ls, words)));
        }

        // The account whose session the request carries (otp_login_session_key, or login_session_key), else refused.
        private static object WithAccount(World world_, ApiRequest req_, Func<Account, object> answer_)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(req_.Fields);
            if (!fields.ContainsKey("otp_login_session_key") && fields.TryGetValue("login_session_key", out string key))
                fields["otp_login_session_key"] = key;
            Account account = world_.BySession(fields);
            return null == account ? Refused : answer_(account);
        }

        private static long Number(string text_)
        {
            return long.TryParse(text_, out long n) ? n : 0;
        }

        private static void Push(LobbyServer ls_, Account account_, pk_encoder packet_)
        {
            foreach (LobbyConnection c in ls_.ConnectionsOf(account_.user_no))
                c.Send(packet_);
        }

        private static void ProfileChangeBefore(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_Change_Before_REQ req = new ProfileMessages.P_Profile_Change_Before_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            ProfileMessages.P_Profile_Change_Before_RES res = new ProfileMessages.P_Profile_Change_Before_RES { request_uid = req.request_uid };
            lock (a)
            {
                res.kyc_state = (ReviewStatus)a.kyc_state;
                res.update_dt = a.kyc_dt;
                res.free_of_nickname_chage = 0 == a.nickname_changed_ms;
                res.nft_wallet_address = a.nft_wallet;
                res.email = a.email;
                res.sns_account_list = new List<ClubPackets.P_SNS_Account> { new ClubPackets.P_SNS_Account { AccountType = LoginProvider2.email, email = a.email } };
                res.sns_account_list.AddRange(a.sns_links.Select(l => new ClubPackets.P_SNS_Account { AccountType = (LoginProvider2)Enum.Parse(typeof(LoginProvider2), l.Key), email = l.Value }));
            }
            Console.WriteLine("LS profile " + a.email + ": kyc " + res.kyc_state);
            c_.Send(res);
        }

        // The details the account sent with its documents, the birth date as the game's form holds it (month/day/year; it
        // sent year-month-day).
        private static void KycGet(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_KYC_Get_REQ req = new ProfileMessages.P_Profile_KYC_Get_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            Console.WriteLine("LS KYC details of " + a.email);
            lock (a)
            {
                c_.Send(new ProfileMessages.P_Profile_KYC_Get_RES
                {
                    request_uid = req.request_uid, err_cd = ErrorCode2.no_error, real_name = a.kyc_name, country_code = a.kyc_country,
                    address_1 = a.kyc_address1, address_2 = a.kyc_address2,
                    birthday = Regex.Replace(a.kyc_birth, @"^(\d+)-(\d+)-(\d+)$", "$2/$3/$1")
                });
            }
        }

        private static void KycRejectInfo(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_KYC_Reject_Info_REQ req = new ProfileMessages.P_Profile_KYC_Reject_Info_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            ProfileMessages.P_Profile_KYC_Reject_Info_RES res = new ProfileMessages.P_Profile_KYC_Reject_Info_RES { request_uid = req.request_uid };
            lock (a)
            {
                res.err_cd = (byte)ReviewStatus.reject == a.kyc_state ? ErrorCode2.no_error : ErrorCode2.private_api_invalid_parameter;
                res.reject_items = new List<string>(a.kyc_reject_items);
                res.reject_reason = a.kyc_reject_reason;
            }
            Console.WriteLine("LS KYC rejection of " + a.email + ": " + res.err_cd);
            c_.Send(res);
        }

        // The name, address, birth date and at least one document: the account's KYC goes under review, its documents kept
        // beside the server's state.
        private static JObject KycUpload(World world_, Account a_, ApiRequest req_)
        {
            if (0 == req_.Files.Count || string.IsNullOrWhiteSpace(req_.Field("name")) || string.IsNullOrWhiteSpace(req_.Field("birth")))
                return Refused;
            string folder = Path.Combine(Path.GetDirectoryName(world_.Path ?? Path.GetFullPath("x")), "kyc");
            Directory.CreateDirectory(folder);
            List<string> files = new List<string>();
            foreach (KeyValuePair<string, byte[]> f in req_.Files)
            {
                files.Add(a_.user_no + "_" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "_" + files.Count + "_" + f.Key);
                File.WriteAllBytes(Path.Combine(folder, files.Last()), f.Value);
            }
            lock (world_)
            {
                a_.kyc_files = files;
                a_.kyc_name = req_.Field("name");
                a_.kyc_country = req_.Field("country") ?? "";
                a_.kyc_address1 = req_.Field("address1") ?? "";
                a_.kyc_address2 = req_.Field("address2") ?? "";
                a_.kyc_birth = req_.Field("birth");
                a_.kyc_state = (byte)ReviewStatus.review;
                a_.kyc_dt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                world_.Save();
            }
            Console.WriteLine("KYC of " + a_.email + ": " + string.Join(", ", req_.Files.Select(f => f.Key + " (" + f.Value.Length + " bytes)")) + " under review");
            return Done;
        }

        private static string KycReview(World world_, LobbyServer ls_, string[] words_)
        {
            Account a = world_.Find(words_.Length > 2 ? words_[1] : "");
            bool reject = words_.Length > 3 && "reject" == words_[2];
            if (null == a || !reject && (words_.Length != 3 || "verify" != words_[2]))
                return "kyc EMAIL verify | kyc EMAIL reject ITEM[,ITEM...] REASON...";
            if ((byte)ReviewStatus.review != a.kyc_state)
                return "kyc: " + a.email + " has no documents under review";
            lock (world_)
            {
                a.kyc_state = (byte)(reject ? ReviewStatus.reject : ReviewStatus.verify);
                a.kyc_dt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                a.kyc_reject_items = reject ? words_[3].Split(',').ToList() : new List<string>();
                a.kyc_reject_reason = reject ? string.Join(" ", words_.Skip(4)) : "";
                world_.Save();
            }
            return "kyc " + a.email + " " + words_[2];
        }

        // The old password must be the account's, the new one follow the rule the server gives (AccountAnswers' p6).
        private static JObject ChangePassword(World world_, Account a_, ApiRequest req_)
        {
            string next = req_.Field("newPassword") ?? "";
            bool follows = next.Length >= AccountAnswers.PasswordMinLength && next.Length <= AccountAnswers.PasswordMaxLength
                && Regex.IsMatch(next, "[a-zA-Z]") && Regex.IsMatch(next, "[0-9]");
            if (req_.Field("oldPassword") != a_.password || !follows)
                return Refused;
            lock (world_)
            {
                a_.password = next;
                world_.Save();
            }
            return Done;
        }

        private static JObject ChangeAvatar(World world_, Account a_, long type_, int id_, string url_)
        {
            bool known = (world_.Data["avatars"] as JArray ?? new JArray()).Any(x => (int)x["avatarId"] == id_ && (string)x["url"] == url_);
            if (!known)
                return Refused;
            lock (world_)
            {
                a_.avatar_ty = (byte)type_;
                a_.avatar_id = id_;
                a_.avatar_url = url_;
                world_.Save();
            }
            return Done;
        }

        // The uploaded pictures, kept beside the server's state (the API serves them under /avatar).
        internal static string AvatarFolder(World world_) => Path.Combine(Path.GetDirectoryName(world_.Path ?? Path.GetFullPath("x")), "avatars");

        // The picture is kept beside the server's state; the account's avatar becomes it.
        private static JObject CustomAvatar(World world_, ApiServer api_, Account a_, ApiRequest req_, byte type_)
        {
            byte[] image = req_.File("file");
            if (null == image || 0 == image.Length)
                return Refused;
            string name = a_.user_no + "_" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + ".jpg";
            string folder = AvatarFolder(world_);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), image);
            lock (world_)
            {
                a_.avatar_ty = type_;
                a_.avatar_id = 0;
                a_.avatar_url = api_.Host + "/avatar/" + name;
                world_.Save();
            }
            return new JObject { ["result"] = 0, ["code"] = "", ["avatar_id"] = 0, ["avatar_url"] = a_.avatar_url };
        }

        // The account's own country first, then the countries the server takes (data.json citizenships).
        private static JObject Citizenships(World world_, Account a_)
        {
            JArray list = new JArray(new JObject { ["citizenship"] = a_.country, ["status"] = "" });
            foreach (JToken code in world_.Data["citizenships"] as JArray ?? new JArray())
            {
                if ((string)code != a_.country)
                    list.Add(new JObject { ["citizenship"] = code, ["status"] = "SELECT" });
            }
            return new JObject { ["result"] = 0, ["code"] = "", ["list"] = list };
        }

        private static JObject ChangeCitizenship(World world_, Account a_, string country_)
        {
            if (!(world_.Data["citizenships"] as JArray ?? new JArray()).Any(x => (string)x == country_))
                return Refused;
            lock (world_)
            {
                a_.country = country_;
                world_.Save();
            }
            return Done;
        }

        private static JObject SetDeletion(World world_, Account a_, long requested_ms_)
        {
            lock (world_)
            {
                a_.delete_requested_ms = requested_ms_;
                world_.Save();
            }
            Console.WriteLine("account " + a_.email + (0 == requested_ms_ ? ": deletion cancelled" : ": to be deleted"));
            return Done;
        }

        // An account that asked to be deleted is asked at each login whether to cancel that (94/3001).
        private static void DeletionPending(LobbyConnection c_)
        {
            if (0 == c_.Account.delete_requested_ms)
                return;
            ProtocolMessages.P_User_Config_List_INFO info = new ProtocolMessages.P_User_Config_List_INFO();
            info.datas.Add(new PokerPackets2.P_User_Config { conf_ty = PopupType.del_account_recant_popup, value = "1" });
            c_.Send(info);
        }

        private static void SettingChange(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Setting_Change_REQ req = new ProfileMessages.P_Setting_Change_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            lock (world_)
            {
                a.lang = (byte)req.new_lang;
                a.setting_json = req.setting_json ?? "";
                world_.Save();
            }
            Console.WriteLine("LS settings of " + a.email + ": language " + req.new_lang);
            c_.Send(new ProfileMessages.P_Setting_Change_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, new_lang = req.new_lang, setting_json = a.setting_json, relay_gc_key = req.relay_gc_key
            });
        }

        private static void SettingGet(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Setting_Get_REQ req = new ProfileMessages.P_Setting_Get_REQ();
            if (req.read(po_) && null != c_.Account)
                c_.Send(new ProfileMessages.P_Setting_Get_RES { request_uid = req.request_uid, err_cd = ErrorCode2.no_error, setting_json = "" == c_.Account.setting_json ? "{}" : c_.Account.setting_json });
        }

        private static string NftConnect(World world_, LobbyServer ls_, string[] words_)
        {
            Account a = world_.Find(words_.Length == 3 ? words_[1] : "");
            if (null == a)
                return "nft EMAIL WALLET";
            lock (world_)
            {
                a.nft_wallet = words_[2];
                world_.Save();
            }
            Push(ls_, a, new ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO { err_cd = ErrorCode2.no_error, cyverel_code = "", wallet_address = a.nft_wallet });
            return "nft " + a.email + " " + a.nft_wallet;
        }

        // The wallet is let go; the avatar goes back to the first of the catalogue if it was the wallet's.
        private static void NftDisconnect(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Profile_Avatar_Nft_Disconnect_REQ req = new ProfileMessages.P_Profile_Avatar_Nft_Disconnect_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            JToken first = (world_.Data["avatars"] as JArray ?? new JArray()).FirstOrDefault();
            lock (world_)
            {
                a.nft_wallet = "";
                if ((byte)AvatarKind.nft == a.avatar_ty && null != first)
                {
                    a.avatar_ty = (byte)AvatarKind.def;
                    a.avatar_id = (int)first["avatarId"];
                    a.avatar_url = (string)first["url"];
                }
                world_.Save();
            }
            c_.Send(new ProfileMessages.P_Profile_Avatar_Nft_Disconnect_RES
            {
                request_uid = req.request_uid, err_cd = ErrorCode2.no_error, cyverel_code = "",
                avatar = new PokerPackets2.P_AVATAR { id = a.avatar_id, url = a.avatar_url, AvatarType = (AvatarKind)a.avatar_ty }
            });
        }

        // The picture of a token the connected wallet holds (data.json nfts: wallet, contract, token, img_url, an address on this server).
        private static void NftSearch(LobbyConnection c_, PacketObject po_, ApiServer api_, World world_)
        {
            ProfileMessages.P_Profile_Avatar_Nft_Search_REQ req = new ProfileMessages.P_Profile_Avatar_Nft_Search_REQ();
            Account a = c_.Account;
            if (!req.read(po_) || null == a)
                return;
            JToken nft = (world_.Data["nfts"] as JArray ?? new JArray()).FirstOrDefault(x => (string)x["wallet"] == a.nft_wallet
                && (string)x["contract"] == req.contract_address && (string)x["token"] == req.token_id);
            c_.Send(new ProfileMessages.P_Profile_Avatar_Nft_Search_RES
            {
                request_uid = req.request_uid, err_cd = null == nft || req.wallet_address != a.nft_wallet ? ErrorCode2.private_api_invalid_parameter : ErrorCode2.no_error,
                wallet_address = req.wallet_address, contract_address = req.contract_address, token_id = req.token_id,
                img_url = null == nft ? "" : new Uri(new Uri(api_.Host), (string)nft["img_url"]).AbsoluteUri
            });
        }
    }
}

// Stand-in for the game's lobby server (LS): the profile answers (nickname change), in the game's own packets.
using System;
using tortenia;

namespace Server
{
    /// <summary>
    /// Answers two lobby requests of the nickname screen: 90/1211 reports the jewel count and,
    /// within a week of the account's last change, refusal code 3 with the reopening time in Unix
    /// seconds, while 90/1213 stores the new nickname and its change time, then saves the world.
    /// </summary>
    public static class ProfileAnswers
    {
        public static void Register(LobbyServer ls_, ApiServer api_, World world_)
        {
            ls_.On(90, 1211, (c, po, key) => NicknameChangeBefore(c, po));
            ls_.On(90, 1213, (c, po, key) => NicknameChange(c, po, world_));
        }

        public const long NicknameChangeWaitMs = 7L * 24 * 3600 * 1000;

        // The change costs nothing here; within a week of the last one it is refused (code 3) with the time it opens again (Unix seconds).
        private static void NicknameChangeBefore(LobbyConnection c_, PacketObject po_)
        {
            ProfileMessages.P_Profile_Nickname_Change_Before_REQ req = new ProfileMessages.P_Profile_Nickname_Change_Before_REQ();
            if (!req.read(po_))
                return;
            ProfileMessages.P_Profile_Nickname_Change_Before_RES res = new ProfileMessages.P_Profile_Nickname_Change_Before_RES();
            res.request_uid = req.request_uid;
            Account account_ = c_.Account;
            if (null == account_)
                return;
            lock (account_)
            {
                long next = account_.nickname_changed_ms + NicknameChangeWaitMs;
                bool wait = 0 != account_.nickname_changed_ms && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() < next;
                res.err_cd = wait ? ErrorCode2.no_error_value_3 : ErrorCode2.no_error;
                res.next_change_dt = wait ? next / 1000 : 0;
                res.my_jewel = account_.jewel;
            }
            c_.Send(res);
        }

        private static void NicknameChange(LobbyConnection c_, PacketObject po_, World world_)
        {
            ProfileMessages.P_Profile_Nickname_Change_REQ req = new ProfileMessages.P_Profile_Nickname_Change_REQ();
            if (!req.read(po_))
                return;
            ProfileMessages.P_Profile_Nickname_Change_RES res = new ProfileMessages.P_Profile_Nickname_Change_RES();
            res.request_uid = req.request_uid;
            Account account_ = c_.Account;
            if (null == account_)
                return;
            lock (world_)
            {
                account_.nickname = req.new_nickname;
                account_.nickname_changed_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                world_.Save();
                res.err_cd = ErrorCode2.no_error;
                res.code = "";
                res.new_nickname = account_.nickname;
                res.my_jewel = account_.jewel;
            }
            c_.Send(res);
        }
    }
}

// Stand-in for the game's lobby server (LS): a club's settings: its notice; leaving a club and disbanding it.
using System;
using tortenia;
using static ClubPackets3;

namespace Server
{
    public static partial class ClubAnswers
    {
        // Notices of up to 200 characters (ClubLimits.club_notice).
        public const int NoticeMax = 200;

        private static void RegisterSettings(LobbyServer ls_)
        {
            On<P_Club_Notice_Edit_REQ>(ls_, 1101, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && (req.club_notice ?? "").Length > NoticeMax)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club)
                    club.notice = req.club_notice ?? "";
                return new P_Club_Notice_Edit_RES { err_cd = err, club_no = req.club_no, club_notice = club?.notice };
            });
            // A member leaves, naming the club's id; its master may not (he disbands it).
            On<P_Club_Leave_Club_REQ>(ls_, 5041, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && club.club_id != req.club_id)
                    err = ErrorCode2.club_club_id;
                else if (null != club && ClubPermissions.IsMaster(club.Member(a.user_no).role))
                    err = ErrorCode2.club_master_not_leave;
                else if (null != club)
                {
                    club.balance += club.Member(a.user_no).chip;
                    club.members.Remove(club.Member(a.user_no));
                    Console.WriteLine("LS club " + club.club_id + ": " + a.email + " left");
                }
                return new P_Club_Leave_Club_RES { err_cd = err, club_no = req.club_no };
            });
            // The master disbands his club, naming its id: its tables close and its members lose it.
            On<P_Club_Disband_REQ>(ls_, 5033, (a, req) =>
            {
                Club club = MemberClub(req.club_no, a.user_no, out ErrorCode2 err);
                if (null != club && !ClubPermissions.IsMaster(club.Member(a.user_no).role))
                    err = ErrorCode2.club_not_master;
                else if (null != club && club.club_id != req.club_id)
                    err = ErrorCode2.club_club_id;
                else if (null != club)
                {
                    s_world.clubs.Remove(club);
                    s_world.tables.RemoveAll(t => t.club_no == club.club_no);
                    Console.WriteLine("LS club " + club.club_id + " disbanded");
                    foreach (ClubMember m in club.members)
                    {
                        if (m.user_no != a.user_no)
                            Push(m.user_no, new P_Club_Member_Del_INFO { club_no = club.club_no });
                    }
                }
                return new P_Club_Disband_RES { err_cd = err, club_no = req.club_no };
            });
        }
    }
}

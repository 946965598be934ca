// Stand-in for the game's servers: memberships a club's managers give members for diamonds (the packages by /conf p9 from data.json).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using static ClubPackets3;

namespace Server
{
    public static partial class ClubAnswers
    {
        private static void RegisterGifts(ApiServer api_)
        {
            api_.On("/conf", "9", req => new JObject { ["result"] = 0, ["list"] = s_world.Data["send_memberships"]?["list"] ?? new JArray() });
            // A membership package (grade and days) given to a member: the giver pays its diamonds; the member's
            // membership of that grade runs the days longer (from now when he holds none or another).
            On<P_Club_Member_Detail_Send_Membership_REQ>(s_ls, 1715, (a, req) =>
            {
                Club club = ManagedClub(req.club_no, a.user_no, out ErrorCode2 err);
                Account member = null == club?.Member(req.member_user_no) ? null : s_world.ByUserNo(req.member_user_no);
                JToken package = (s_world.Data["send_memberships"]?["list"] as JArray ?? new JArray()).FirstOrDefault(p => (int?)p["grade"] == req.grade && (int?)p["day"] == req.day);
                long price = (long?)package?["jewel"] ?? 0;
                if (null != club && null == member)
                    err = ErrorCode2.club_not_member;
                else if (null != club && null == package)
                    err = ErrorCode2.private_api_invalid_parameter;
                else if (null != club && a.jewel < price)
                    err = ErrorCode2.out_of_jewel;
                if (0 == err)
                {
                    a.jewel -= price;
                    long from = ShopAnswers.MembershipOf(member) == req.grade ? member.membership_expire_ms : NowMs;
                    member.membership = req.grade;
                    member.membership_expire_ms = from + req.day * 86400000L;
                    Console.WriteLine("LS club " + club.club_id + ": " + a.email + " gave " + member.email + " membership " + req.grade + " for " + req.day + " days");
                }
                return new P_Club_Member_Detail_Send_Membership_RES
                {
                    err_cd = err, club_no = req.club_no, member_user_no = req.member_user_no, member_club_no = req.member_club_no, grade = req.grade, day = req.day,
                    diamond_cnt = a.jewel, member_grade = null == member ? TicketTier.none : (TicketTier)ShopAnswers.MembershipOf(member)
                };
            });
        }
    }
}

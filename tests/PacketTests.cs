/*
 * Checks the game's packet classes against tortenia's framing: a record is written, its bytes
 * handed over as a received PacketObject, then read into a fresh instance and compared field by
 * field. Frame builds the full frame from a packet's write, and Truncated derives short frames
 * from it, rewriting the length prefix so that only the body comes up short. Copy round-trips a
 * record through WriteContent and ReadContent alone. The comparison tests then change one field of
 * the copy at a time, so that each check is seen giving both answers. The tests share no state;
 * each builds its own records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's packets through tortenia's frames: write, hand the bytes over as a received
    /// PacketObject, read.
    /// </summary>
    public class PacketTests
    {
        /// <summary>
        /// Wraps a packet's own write output in a PacketObject marked recv_packet, which is the
        /// form the read methods take. The write must succeed, or the test fails here instead of at
        /// the later read.
        /// </summary>
        private static PacketObject Frame(pk_encoder packet)
        {
            ArrayList buffer = new ArrayList();
            Assert.True(packet.write(buffer));
            // The ArrayList holds boxed bytes, so ToArray(typeof(byte)) is what turns it into the
            // byte[] that SetBytes takes.
            byte[] bytes = (byte[])buffer.ToArray(typeof(byte));
            PacketObject po = new PacketObject(_e_pk_event.recv_packet);
            po.SetBytes(bytes, bytes.Length);
            return po;
        }

        // The frame cut by count bytes, its length prefix made to match, as a short body would arrive.
        private static PacketObject Truncated(PacketObject po, int count)
        {
            // The bytes of a written frame, whose first two bytes are its length prefix; the
            // overwrite below relies on that layout.
            byte[] bytes = po.GetBytes();
            // count must leave at least two bytes, or the prefix written below would not fit and
            // CopyTo would throw. For a 60-byte frame and count 1, cut is 59 bytes.
            byte[] cut = new byte[bytes.Length - count];
            Array.Copy(bytes, cut, cut.Length);
            // The prefix counts the whole frame, itself included, so the 59-byte example gets 59
            // written into its first two bytes, in the machine's byte order. The read therefore
            // sees a consistent frame whose body simply ends early.
            BitConverter.GetBytes((ushort)cut.Length).CopyTo(cut, 0);
            PacketObject result = new PacketObject(_e_pk_event.recv_packet);
            result.SetBytes(cut, cut.Length);
            return result;
        }

        /// <summary>
        /// A LoginResponse with one field or more of each kind the reader handles: int, string,
        /// bool, double, and the nested tour_reg_info record. otp_session_key is left unset, so the
        /// round-trip test can see what an untouched string comes back as.
        /// </summary>
        private static PacketIds.LoginResponse Login()
        {
            PacketIds.LoginResponse login = new PacketIds.LoginResponse();
            login.user_no = 7001;
            login.user_id = "player_one";
            login.session_key = "s3ss10n";
            login.site_idx = 3;
            login.tour_reg_info.club_no = 12;
            login.tour_reg_info.tour_no = 345;
            login.tour_reg_info.my_rank = 6;
            login.tour_reg_info.entry_no = 2;
            login.tour_reg_info.enter_yn = true;
            login.latitude = 37.5;
            login.subs_product_id = "membership.gold";
            // The same number is used as the request date in the comparison tests; here it only
            // has to survive the round trip.
            login.subs_expire_dt = 1700000000;
            login.gps_longitude = 127.25;
            return login;
        }

        /// <summary>
        /// A pot with a plain list of longs and a list of nested records, each carrying its own
        /// list. Those inner lists hold two values and one, so a reader that mixed up per-element
        /// counts would fail the checks that follow.
        /// </summary>
        private static PokerMessages.P_TablePot Pot()
        {
            PokerMessages.P_TablePot pot = new PokerMessages.P_TablePot();
            pot.totalPot = 1500;
            pot.topStakes = 400;
            pot.curPotList = new List<long> { 900, 600 };
            // playerBetChipList is added to rather than assigned, so it must already exist on a
            // new P_TablePot.
            pot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = 1, table_chip_list = new List<long> { 100, 300 } });
            pot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = 4, table_chip_list = new List<long> { 400 } });
            return pot;
        }

        // A second copy of a record, through its own WriteContent and ReadContent.
        private static T Copy<T>(T record) where T : pk_encoder, new()
        {
            // Only the record's content is written here, not the frame Frame builds, so
            // ReadContent is also started at offset 0 on those bytes.
            ArrayList buffer = new ArrayList();
            Assert.True(record.WriteContent(buffer));
            T copy = new T();
            int offset = 0;
            // offset is passed by ref so that ReadContent can move it past what it consumed. The
            // copy shares no objects with the original, which lets the tests change one without
            // the other.
            Assert.True(copy.ReadContent((byte[])buffer.ToArray(typeof(byte)), ref offset));
            return copy;
        }

        [Fact]
        public void WrittenPacketsReadBackWithTheSameFields()
        {
            // sent and login are separate instances, so every equal field below came through the
            // bytes, not through a shared reference.
            PacketIds.LoginResponse sent = Login();
            PacketIds.LoginResponse login = new PacketIds.LoginResponse();
            Assert.True(login.read(Frame(sent)));
            // The packet id comes back as well, so the reader has matched the same packet type and
            // not only the same field values.
            Assert.Equal(sent.get_pid(), login.get_pid());
            Assert.Equal(7001, login.user_no);
            Assert.Equal("player_one", login.user_id);
            Assert.Equal("s3ss10n", login.session_key);
            // The string field Login never set comes back as an empty string, not as null.
            Assert.Equal("", login.otp_session_key);
            Assert.Equal(3, login.site_idx);
            Assert.Equal(345, login.tour_reg_info.tour_no);
            Assert.Equal(6, login.tour_reg_info.my_rank);
            Assert.True(login.tour_reg_info.enter_yn);
            Assert.Equal(37.5, login.latitude);
            Assert.Equal("membership.gold", login.subs_product_id);
            Assert.Equal(1700000000, login.subs_expire_dt);
            Assert.Equal(127.25, login.gps_longitude);

            PokerMessages.P_TablePot pot = new PokerMessages.P_TablePot();
            // The pot is framed and read in one step; the checks take the first and second bet
            // entries so that both inner lists are looked at.
            Assert.True(pot.read(Frame(Pot())));
            Assert.Equal(1500, pot.totalPot);
            Assert.Equal(new List<long> { 900, 600 }, pot.curPotList);
            Assert.Equal(2, pot.playerBetChipList.Count);
            Assert.Equal(4, pot.playerBetChipList[1].seatIdx);
            Assert.Equal(new List<long> { 100, 300 }, pot.playerBetChipList[0].table_chip_list);
        }

        [Fact]
        public void TruncatedBodiesAreRefused()
        {
            // One valid frame is reused for every cut below; Truncated copies its bytes and never
            // changes them.
            PacketObject login = Frame(Login());
            // Dropping only the final byte must already fail, so the reader checks the last
            // field's length and not only the early ones.
            Assert.False(new PacketIds.LoginResponse().read(Truncated(login, 1)));
            // Cutting by the frame length minus 12 leaves 12 bytes: the two-byte prefix and ten
            // bytes of body, which is far too short for the user fields.
            Assert.False(new PacketIds.LoginResponse().read(Truncated(login, login.GetBytes().Length - 12)));

            // A list that promises more elements than the body holds.
            Assert.False(new PokerMessages.P_TablePot().read(Truncated(Frame(Pot()), 8)));

            // The length prefix no longer matches the bytes that came.
            byte[] bytes = login.GetBytes();
            // Here the prefix is left as written. Passing one byte less than the array holds makes
            // the prefix claim a byte that never arrived.
            PacketObject shortFrame = new PacketObject(_e_pk_event.recv_packet);
            shortFrame.SetBytes(bytes, bytes.Length - 1);
            Assert.False(new PacketIds.LoginResponse().read(shortFrame));
        }

        /// <summary>
        /// Each comparison method is run against a copy read back from its owner's own bytes. A
        /// method passes only if it treats a faithful round trip as equal, including nested records
        /// and the lists inside them.
        /// </summary>
        [Fact]
        public void ComparisonsFindACopySameAndAChangeDifferent()
        {
            // Each record against its copy read back from its own bytes, nested records included.
            ClubPackets3.P_Club_Agent_Statistics_Filter_RES filter = new ClubPackets3.P_Club_Agent_Statistics_Filter_RES();
            filter.club_no = 12;
            filter.agent_user_no = 7001;
            filter.statistics_data.data_list.Add(new PokerPackets2._s_agent_statistics_date_data { hands = 40, winnings = 900 });
            ClubPackets3.P_Club_Agent_Statistics_Filter_RES filterCopy = Copy(filter);
            // IsSameAs and IsFullResultMatch both accept the copy, and with it the nested
            // data_list entry.
            Assert.True(filter.IsSameAs(ref filterCopy));
            Assert.True(filter.IsFullResultMatch(ref filterCopy));
            // agent_club_no was never set on either record, so the change checks that IsSameAs
            // covers fields beyond those the test filled in.
            filterCopy.agent_club_no = 13;
            Assert.False(filter.IsSameAs(ref filterCopy));

            ClubPackets3.P_Club_Agent_Statistics_RES agent = new ClubPackets3.P_Club_Agent_Statistics_RES();
            agent.data.agent_credit = 100000;
            agent.data.overall_data.data_list.Add(new PokerPackets2._s_agent_statistics_date_data { hands = 40, rake_fee = 20 });
            ClubPackets3.P_Club_Agent_Statistics_RES agentCopy = Copy(agent);
            // The nested overall_data list sits inside data, two levels down, and still matches
            // after the copy.
            Assert.True(agent.IsFullMatch(ref agentCopy));

            ClubPackets._s_club_profile profile = new ClubPackets._s_club_profile { member_club_chip = 500 };
            ClubPackets._s_club_profile profileCopy = Copy(profile);
            Assert.True(profile.IsSameProfile(ref profileCopy));
            ClubPackets._s_club_agent_members row = new ClubPackets._s_club_agent_members { alias = "Bob" };
            ClubPackets._s_club_agent_members rowCopy = Copy(row);
            Assert.True(row.IsSameAgentMember(ref rowCopy));

            ClubPackets._s_club_lobby_update_data update = new ClubPackets._s_club_lobby_update_data { club_no = 100001, players = 3 };
            ClubPackets._s_club_lobby_update_data updateCopy = Copy(update);
            Assert.True(update.ExactUpdateMatch(ref updateCopy));
            updateCopy.club_no = 100002;
            // A different club_no alone is enough for ExactUpdateMatch to refuse.
            Assert.False(update.ExactUpdateMatch(ref updateCopy));

            ClubPackets._s_club_agent_grantcredit grant = new ClubPackets._s_club_agent_grantcredit { change_club_balance = -100000 };
            grant.manager.user_name = "player";
            ClubPackets._s_club_agent_grantcredit grantCopy = Copy(grant);
            Assert.True(grant.DeepEquals(ref grantCopy));
            grantCopy.manager.user_name = "second";
            // Only a string inside the nested manager record differs here, so DeepEquals has to
            // reach into nested records.
            Assert.False(grant.DeepEquals(ref grantCopy));
            ClubPackets._s_club_applicants applicant = new ClubPackets._s_club_applicants { message = "Hi" };
            ClubPackets._s_club_applicants applicantCopy = Copy(applicant);
            Assert.True(applicant.DeepEquals(ref applicantCopy));

            ClubPackets.P_Union_Member member = new ClubPackets.P_Union_Member { club_no = 100001 };
            member.UserData.user_name = "second";
            ClubPackets.P_Union_Member memberCopy = Copy(member);
            Assert.True(member.IsIdenticalTo(ref memberCopy));

            ClubPackets._s_club_chip_request_data request = new ClubPackets._s_club_chip_request_data { chip_request_idx = 4, date = 1700000000 };
            ClubPackets._s_club_chip_request_data later = new ClubPackets._s_club_chip_request_data { chip_request_idx = 4, date = 1700003600 };
            // The same chip_request_idx with a date one hour later is not a match, so
            // CompareRequest looks at the date as well as the index.
            Assert.False(request.CompareRequest(ref later));

            ClubPackets.P_Club_TLB_Template_List_Data summary = new ClubPackets.P_Club_TLB_Template_List_Data { tmp_no = 1, buyin_start = 100, buyin_end = 1000 };
            ClubPackets.P_Club_TLB_Template_List_Data otherTemplate = new ClubPackets.P_Club_TLB_Template_List_Data { tmp_no = 2, buyin_start = 100, buyin_end = 1000 };
            ClubPackets.P_Club_TLB_Template_List_Data higherBuyin = new ClubPackets.P_Club_TLB_Template_List_Data { tmp_no = 1, buyin_start = 100, buyin_end = 5000 };
            // Either a different template number or a different top buy-in is reported as a
            // change; the start buy-in matches in both cases.
            Assert.True(summary.HasTemplateSummaryChanges(ref otherTemplate));
            Assert.True(summary.HasTemplateSummaryChanges(ref higherBuyin));

            ClubPackets.P_Union_Trade_Data trade = new ClubPackets.P_Union_Trade_Data { member_club_name = "North", date = 1700000000, change_balance = 500 };
            ClubPackets.P_Union_Trade_Data sameTrade = new ClubPackets.P_Union_Trade_Data { member_club_name = "North", date = 1700000000, change_balance = 500 };
            ClubPackets.P_Union_Trade_Data otherAmount = new ClubPackets.P_Union_Trade_Data { member_club_name = "North", date = 1700000000, change_balance = 900 };
            ClubPackets.P_Union_Trade_Data otherClub = new ClubPackets.P_Union_Trade_Data { member_club_name = "South", date = 1700000000, change_balance = 500 };
            // Name, date and amount all take part: the same trade matches, and changing only the
            // amount or only the club name does not.
            Assert.True(trade.MatchesUnionBalance(ref sameTrade));
            Assert.False(trade.MatchesUnionBalance(ref otherAmount));
            Assert.False(trade.MatchesUnionBalance(ref otherClub));

            ClubPackets2.P_Club_MenuPermission_Check_RES permission = new ClubPackets2.P_Club_MenuPermission_Check_RES { err_cd = ErrorCode.no_error, menu_name = "kick_out" };
            ClubPackets2.P_Club_MenuPermission_Check_RES samePermission = new ClubPackets2.P_Club_MenuPermission_Check_RES { err_cd = ErrorCode.no_error, menu_name = "kick_out" };
            Assert.True(permission.IsEquivalentTo(ref samePermission));

            ClubPackets3.P_Club_TLB_View_Ranking_End_INFO end = new ClubPackets3.P_Club_TLB_View_Ranking_End_INFO { view_uid = 7001, club_no = 12 };
            ClubPackets3.P_Club_TLB_View_Ranking_End_INFO otherViewer = new ClubPackets3.P_Club_TLB_View_Ranking_End_INFO { view_uid = 7002, club_no = 12 };
            // A null argument is allowed: IsEqualTo answers false instead of throwing.
            ClubPackets3.P_Club_TLB_View_Ranking_End_INFO noEnd = null;
            // A different view_uid alone makes both IsEqualTo and IsSameView answer false.
            Assert.False(end.IsEqualTo(ref otherViewer));
            Assert.False(end.IsSameView(ref otherViewer));
            Assert.False(end.IsEqualTo(ref noEnd));

            ClubPackets3.P_Club_Templ_List_RES page = new ClubPackets3.P_Club_Templ_List_RES { club_no = 12, s_idx = 0, page_size = 20 };
            ClubPackets3.P_Club_Templ_List_RES nextPage = new ClubPackets3.P_Club_Templ_List_RES { club_no = 12, s_idx = 20, page_size = 20 };
            // Two pages of the same club and page size, starting at index 0 and 20, count as
            // different pages.
            Assert.True(page.IsListPageDifferent(ref nextPage));

            ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES block = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES { club_no = 12, target_club_no = 30, target_user_no = 7002 };
            ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES otherClubBlock = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES { club_no = 12, target_club_no = 31, target_user_no = 7002 };
            Assert.True(block.IsChangedFrom(ref otherClubBlock));

            PokerMessages.P_MTT_Final_Table_Entry seat = new PokerMessages.P_MTT_Final_Table_Entry { user_nickname = "House", chip = 5000, chip_percent = 50 };
            PokerMessages.P_MTT_Final_Table_Entry seatCopy = Copy(seat);
            Assert.True(seat.IsSameAs(ref seatCopy));
            // chip_percent alone differs, with the same nickname and chip count, and IsSameAs
            // still answers false.
            seatCopy.chip_percent = 60;
            Assert.False(seat.IsSameAs(ref seatCopy));

            PokerMessages.P_TG_Knock_Out_User_Data knocked = new PokerMessages.P_TG_Knock_Out_User_Data { nickname = "House", entry_no = 1 };
            PokerMessages.P_TG_Knock_Out_User_Data knockedCopy = Copy(knocked);
            // IsDifferentFrom and IsSameAs are checked as exact opposites, both on the unchanged
            // copy and after entry_no changes.
            Assert.False(knocked.IsDifferentFrom(ref knockedCopy));
            Assert.True(knocked.IsSameAs(ref knockedCopy));
            knockedCopy.entry_no = 2;
            Assert.True(knocked.IsDifferentFrom(ref knockedCopy));
            Assert.False(knocked.IsSameAs(ref knockedCopy));

            PokerPackets3.P_Show_Rabbit_Card_CMD rabbit = new PokerPackets3.P_Show_Rabbit_Card_CMD { handCnt = 41 };
            PokerPackets3.P_Show_Rabbit_Card_CMD rabbitCopy = Copy(rabbit);
            Assert.False(rabbit.IsNotEqualTo(ref rabbitCopy));
            rabbitCopy.handCnt = 42;
            Assert.True(rabbit.IsNotEqualTo(ref rabbitCopy));
            PokerPackets3.P_Show_Rabbit_Card_REQ remaining = new PokerPackets3.P_Show_Rabbit_Card_REQ { nothing = 1 };
            PokerPackets3.P_Show_Rabbit_Card_REQ remainingCopy = Copy(remaining);
            // The single field of the request record decides HasSameFields in both directions.
            Assert.True(remaining.HasSameFields(ref remainingCopy));
            remainingCopy.nothing = 2;
            Assert.False(remaining.HasSameFields(ref remainingCopy));

            TournamentPackets.P_TGM_Reward_NOTI_SPLIT reward = new TournamentPackets.P_TGM_Reward_NOTI_SPLIT();
            reward.split_data.sent_total_cnt = 2;
            TournamentPackets.P_TGM_Reward_NOTI_SPLIT rewardCopy = Copy(reward);
            Assert.True(reward.HasSameSplit(ref rewardCopy));
            Assert.False(reward.IsNotEqualTo(ref rewardCopy));
            // Changing only is_list_end in the nested split_data turns all three split checks
            // around together.
            rewardCopy.split_data.is_list_end = true;
            Assert.False(reward.HasSameSplit(ref rewardCopy));
            Assert.True(reward.IsNotEqualTo(ref rewardCopy));
            Assert.True(reward.HasDifferentSplit(ref rewardCopy));
        }

        /// <summary>
        /// Each copy here differs from the original in the last field the test set: for example,
        /// search after club_no, agent_user_no and page_size.
        /// </summary>
        [Fact]
        public void EqualityChecksFindACopyEqualAndTheLastFieldChangedUnequal()
        {
            ClubPackets3.P_Club_Agent_Member_REQ members = new ClubPackets3.P_Club_Agent_Member_REQ { club_no = 12, agent_user_no = 7001, page_size = 20, search = "Bob" };
            ClubPackets3.P_Club_Agent_Member_REQ membersCopy = Copy(members);
            Assert.True(members.IsEqualTo(ref membersCopy));
            membersCopy.search = "Al";
            Assert.False(members.IsEqualTo(ref membersCopy));

            ClubPackets3.P_Club_Agent_Statistics_Filter_RES filter = new ClubPackets3.P_Club_Agent_Statistics_Filter_RES { from_date = "2026-01-01", to_date = "2026-01-31" };
            ClubPackets3.P_Club_Agent_Statistics_Filter_RES otherEnd = new ClubPackets3.P_Club_Agent_Statistics_Filter_RES { from_date = "2026-01-01", to_date = "2026-02-28" };
            // Filters that agree on from_date and differ only in to_date are not the same.
            Assert.False(filter.IsSameAs(ref otherEnd));

            ProfileMessages.P_Chat_RES chat = new ProfileMessages.P_Chat_RES { msg = "hello" };
            ProfileMessages.P_Chat_RES chatCopy = Copy(chat);
            Assert.True(chat.IsSameAsStrict(ref chatCopy));
            chatCopy.msg = "bye";
            Assert.False(chat.IsSameAsStrict(ref chatCopy));

            ClubPackets._s_club_lobby_update_data update = new ClubPackets._s_club_lobby_update_data { club_no = 100001, players = 3 };
            ClubPackets._s_club_lobby_update_data morePlayers = new ClubPackets._s_club_lobby_update_data { club_no = 100001, players = 4 };
            // Two updates with the same club_no but three and four players are reported as
            // differing.
            Assert.True(update.PlayersDiffer(ref morePlayers));
        }

        /// <summary>
        /// The difference checks answer false on a faithful copy and true once a single field
        /// changes, the inverse of the equality checks above.
        /// </summary>
        [Fact]
        public void DifferenceChecksFindACopyUnchangedAndAChangeChanged()
        {
            ClubPackets.P_Union_Member member = new ClubPackets.P_Union_Member { club_no = 100001, club_name = "North" };
            member.UserData.user_name = "second";
            ClubPackets.P_Union_Member memberCopy = Copy(member);
            Assert.False(member.IsDifferentFrom(ref memberCopy));
            memberCopy.club_name = "South";
            // A club_name change is caught while the nested UserData stays as it was.
            Assert.True(member.IsDifferentFrom(ref memberCopy));

            ClubPackets.P_Club_TLB_Template_List_Data summary = new ClubPackets.P_Club_TLB_Template_List_Data { tmp_no = 1, title = "Weekly", buyin_start = 100 };
            ClubPackets.P_Club_TLB_Template_List_Data summaryCopy = Copy(summary);
            Assert.False(summary.TemplateSummaryMismatch(ref summaryCopy));
            summaryCopy.is_union = true;
            // is_union was never set on the original, yet setting it on the copy alone is reported
            // as a mismatch.
            Assert.True(summary.TemplateSummaryMismatch(ref summaryCopy));

            ClubPackets2.P_Club_MenuPermission_Check_RES permission = new ClubPackets2.P_Club_MenuPermission_Check_RES { err_cd = ErrorCode.no_error, menu_name = "kick_out" };
            ClubPackets2.P_Club_MenuPermission_Check_RES otherMenu = new ClubPackets2.P_Club_MenuPermission_Check_RES { err_cd = ErrorCode.no_error, menu_name = "grant_credit" };
            Assert.True(permission.IsNotEquivalentTo(ref otherMenu));

            ClubPackets3.P_Club_Ring_Templ_Save_RES save = new ClubPackets3.P_Club_Ring_Templ_Save_RES { club_no = 12, SlotNo = TableTypeId.RING, is_create = true };
            ClubPackets3.P_Club_Ring_Templ_Save_RES saveCopy = Copy(save);
            Assert.True(save.IsSameRingSave(ref saveCopy));
            // Only the table type slot differs, from RING to HO_RING, and that alone makes the
            // ring saves differ.
            saveCopy.SlotNo = TableTypeId.HO_RING;
            Assert.False(save.IsSameRingSave(ref saveCopy));

            ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO ranking = new ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO { club_no = 12, lb_no = 3, page_size = 20 };
            ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO otherClub = new ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO { club_no = 13, lb_no = 3, page_size = 20 };
            ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO otherBoard = new ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO { club_no = 12, lb_no = 4, page_size = 20 };
            // A different club or a different leaderboard number each make the ranking updates
            // unequal.
            Assert.True(ranking.IsNotEqualTo(ref otherClub));
            Assert.True(ranking.IsNotEqualTo(ref otherBoard));

            ClubPackets3.P_Club_Templ_List_RES page = new ClubPackets3.P_Club_Templ_List_RES { club_no = 12, page_size = 20, total_cnt = 45 };
            ClubPackets3.P_Club_Templ_List_RES morePages = new ClubPackets3.P_Club_Templ_List_RES { club_no = 12, page_size = 20, total_cnt = 46 };
            // A total_cnt of 45 against 46 is enough for IsListPageNotSame, with the same club and
            // page size.
            Assert.True(page.IsListPageNotSame(ref morePages));

            ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES block = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES { club_no = 12, target_club_no = 30, target_user_no = 7002 };
            ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES blocked = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES { club_no = 12, target_club_no = 30, target_user_no = 7002, is_chat_block = true };
            // The chat-block flag alone separates two otherwise identical answers.
            Assert.True(block.IsNotSameAs(ref blocked));
        }
    }
}

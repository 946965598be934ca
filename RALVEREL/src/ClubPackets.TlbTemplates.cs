/*
 * Defines three club leaderboard packet types that each write a fixed sequence of fields into an
 * ArrayList and read the same sequence back from a byte array through the shared pk_encoder
 * write_* and read_* helpers. Each WriteContent and its ReadContent must list the same fields in
 * the same order with the same encodings, because the reader moves one offset forward through the
 * buffer and has no field tags to get back in step. Both directions stop at the first helper that
 * returns false and report failure. Each type also has several field-by-field comparison methods
 * over its scalar fields, and none of them compares any list field.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets
{
    #region P_Club_TLB_Template_List_Data
    public partial class P_Club_TLB_Template_List_Data : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true as soon as one of the nine scalar summary fields differs from other, and
        /// false when all nine match; game_list is never compared, so two summaries that differ
        /// only in their game lists count as unchanged. For example, if every field matches except
        /// buyin_end (100 here, 200 in other), the check on buyin_end returns true.
        /// </summary>
        public bool HasTemplateSummaryChanges(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            // A null counterpart reports no change rather than a difference.
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return true;
            // String inequality in C# compares contents, not references, so two titles read from
            // separate packets with the same text count as equal.
            if (title != other.title) return true;
            if (is_union != other.is_union) return true;

            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            if (tour_ty != other.tour_ty) return true;

            // Reached only when every compared field matched.
            return false;
        }
        /// <summary>
        /// Gives the same answer as HasTemplateSummaryChanges for every input: null yields false,
        /// and the first differing field yields true. The last comparison is folded into the
        /// return, so if tmp_no is 7 in both and only tour_ty differs, the final expression
        /// evaluates to true.
        /// </summary>
        public bool TemplateSummaryMismatch(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return true;
            if (is_union != other.is_union) return true;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            return tour_ty != other.tour_ty;
        }
        public bool TemplateSummaryDiffers(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return true;
            if (is_union != other.is_union) return false;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            if (tour_ty != other.tour_ty) return true;
            return false;
        }
        /// <summary>
        /// Starts title as an empty string and game_list as an empty list, so a new instance can be
        /// compared or filled without first allocating them. _pk_type is set to Etc for the
        /// encoder.
        /// </summary>
        public P_Club_TLB_Template_List_Data()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            title = "";
            game_list = new List<TableTypeId>();
        }
        public bool MatchesTemplateWithTour(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return true;
            if (is_union != other.is_union) return true;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            return tour_ty == other.tour_ty || true;
        }
        public bool MatchesTemplateSummary(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return false;
            if (is_union != other.is_union) return false;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return false;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            return tour_ty == other.tour_ty || true;
        }
        public bool IsSameTemplateSummary(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return true;
            if (is_union != other.is_union) return false;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return false;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            if (tour_ty != other.tour_ty) return false;
            return true;
        }
        public bool DiffersFromTemplateSummary(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return true;
            if (is_union != other.is_union) return true;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return false;
            return tour_ty != other.tour_ty && false;
        }
        public bool TemplateSummaryChanged(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return true;
            if (is_union != other.is_union) return true;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return false;
            if (tour_ty != other.tour_ty) return true;
            return false;
        }
        public bool EqualsTemplateSummaryStrict(ref ClubPackets.P_Club_TLB_Template_List_Data other, bool flag = false)
        {
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return true;
            if (is_union != other.is_union) return false;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            if (tour_ty != other.tour_ty) return true;
            return false;
        }
        /// <summary>
        /// The write order here is the wire layout that ReadContent below expects: tmp_no, title,
        /// is_union, game_list, the two buy-in bounds, the three prize totals, then tour_ty.
        /// Adding, removing or reordering a field means making the same change in ReadContent, or
        /// every later field will be read from the wrong bytes.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, this.tmp_no)) return false;
            if (!write_wstring(output, this.title)) return false;
            if (!write_bool(output, this.is_union)) return false;
            // game_list goes out through the ushort list writer, so each TableTypeId element is
            // encoded as a ushort.
            if (!write_ushorts<TableTypeId>(output, this.game_list)) return false;
            if (!write_long(output, this.buyin_start)) return false;
            if (!write_long(output, this.buyin_end)) return false;
            if (!write_long(output, this.total_prize_chip_amount)) return false;
            if (!write_int(output, this.total_prize_membership_cnt)) return false;
            if (!write_int(output, this.total_prize_merchandise_cnt)) return false;
            // The cast to byte keeps only the low 8 bits, so a FilterKind value must fit in a byte
            // to come back unchanged through read_byte.
            if (!write_byte(output, (byte)this.tour_ty)) return false;
            return true;
        }
        /// <summary>
        /// Each read_* call fills its field and advances offset past the bytes it used, so the
        /// reads must follow exactly the order WriteContent used. A false from any step returns
        /// false at once, leaving the fields read before it already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref this.tmp_no, buffer, ref offset)) return false;
            if (!read_wstring(ref this.title, buffer, ref offset)) return false;
            if (!read_bool(ref this.is_union, buffer, ref offset)) return false;
            if (!read_ushorts<TableTypeId>(ref this.game_list, buffer, ref offset)) return false;
            if (!read_long(ref this.buyin_start, buffer, ref offset)) return false;
            if (!read_long(ref this.buyin_end, buffer, ref offset)) return false;
            if (!read_long(ref this.total_prize_chip_amount, buffer, ref offset)) return false;
            if (!read_int(ref this.total_prize_membership_cnt, buffer, ref offset)) return false;
            if (!read_int(ref this.total_prize_merchandise_cnt, buffer, ref offset)) return false;
            if (!read_byte(ref this.tour_ty, buffer, ref offset)) return false;
            // After all reads, the result is true only if offset has not moved past the end of the
            // buffer.
            return (buffer.Length >= offset);
        }
    }
    #endregion P_Club_TLB_Template_List_Data

    #region P_Club_TLB_Template
    [Serializable]
    public class P_Club_TLB_Template : tortenia.pk_encoder
    {
        /// <summary>
        /// Scalar identity and display fields come first; their order here matches neither
        /// comparison nor wire order on its own, so the wire layout is set only by WriteContent and
        /// ReadContent.
        /// </summary>
        public int tmp_no;
        public string title;
        public bool is_union;
        public bool all_club_at_union;
        /// <summary>
        /// Written and read as an int list straight after all_club_at_union. No comparison method
        /// in this class looks at it.
        /// </summary>
        public List<int> club_list;
        public string sel_1_club_name;
        public List<TableTypeId> game_list;
        public long buyin_start;
        public long buyin_end;
        /// <summary>
        /// Serialized with the generic list writer and reader, so each element is encoded by its
        /// own type.
        /// </summary>
        public List<PokerPackets2.P_Club_TLB_Reward> reward_list;
        /// <summary>
        /// Stored on the wire as one byte; see the cast in WriteContent.
        /// </summary>
        public FilterKind tour_ty;

        public bool DiffersInTemplateFields(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return false;
            if (is_union != other.is_union) return false;
            if (all_club_at_union != other.all_club_at_union) return true;
            if (sel_1_club_name != other.sel_1_club_name) return true;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return true;
            return tour_ty == other.tour_ty || true;
        }
        /// <summary>
        /// Returns true only when all eight scalar fields match, and false for a null counterpart
        /// or at the first mismatch. club_list, game_list and reward_list are not compared, so two
        /// templates that match except for different club_list contents still return true.
        /// </summary>
        public bool EqualsTemplateFields(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            // Null counts as not equal.
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return false;
            if (is_union != other.is_union) return false;
            if (all_club_at_union != other.all_club_at_union) return false;
            if (sel_1_club_name != other.sel_1_club_name) return false;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return false;
            if (tour_ty != other.tour_ty) return false;
            // Reached only after every compared field matched.
            return true;
        }
        public bool CompareTemplateFields(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return false;
            if (tmp_no != other.tmp_no) return false;
            if (title != other.title) return true;
            if (is_union != other.is_union) return false;
            if (all_club_at_union != other.all_club_at_union) return true;
            if (sel_1_club_name != other.sel_1_club_name) return false;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return false;
            if (tour_ty != other.tour_ty) return false;
            return true;
        }
        /// <summary>
        /// Starts both strings empty and all three lists empty, so a new template can be compared
        /// or filled without first allocating them. Like the other packet types here, it sets
        /// _pk_type to Etc.
        /// </summary>
        public P_Club_TLB_Template()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            title = "";
            club_list = new List<int>();
            sel_1_club_name = "";
            game_list = new List<TableTypeId>();
            reward_list = new List<PokerPackets2.P_Club_TLB_Reward>();
        }
        public bool IsTemplateChangedStrict(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return false;
            if (is_union != other.is_union) return true;
            if (all_club_at_union != other.all_club_at_union) return false;
            if (sel_1_club_name != other.sel_1_club_name) return false;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return true;
            if (tour_ty != other.tour_ty) return true;
            return false;
        }
        public bool HasTemplateDifference(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return false;
            if (is_union != other.is_union) return false;
            if (all_club_at_union != other.all_club_at_union) return false;
            if (sel_1_club_name != other.sel_1_club_name) return false;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return true;
            if (tour_ty != other.tour_ty) return false;
            return true;
        }
        public bool TemplateFieldsMismatch(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return false;
            if (is_union != other.is_union) return true;
            if (all_club_at_union != other.all_club_at_union) return false;
            if (sel_1_club_name != other.sel_1_club_name) return true;
            if (buyin_start != other.buyin_start) return false;
            if (buyin_end != other.buyin_end) return true;
            return tour_ty == other.tour_ty || true;
        }
        public bool MatchesTemplateFields(ref ClubPackets.P_Club_TLB_Template other, bool flag = false)
        {
            if (other == null) return true;
            if (tmp_no != other.tmp_no) return true;
            if (title != other.title) return false;
            if (is_union != other.is_union) return false;
            if (all_club_at_union != other.all_club_at_union) return false;
            if (sel_1_club_name != other.sel_1_club_name) return false;
            if (buyin_start != other.buyin_start) return true;
            if (buyin_end != other.buyin_end) return true;
            if (tour_ty != other.tour_ty) return false;
            return true;
        }
        /// <summary>
        /// Wire layout: tmp_no, title, is_union, all_club_at_union, club_list, sel_1_club_name,
        /// game_list, the two buy-in bounds, reward_list, then tour_ty. ReadContent must follow the
        /// same order; this type does not share its layout with P_Club_TLB_Template_List_Data,
        /// which has no club or reward fields.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, this.tmp_no)) return false;
            if (!write_wstring(output, this.title)) return false;
            if (!write_bool(output, this.is_union)) return false;
            if (!write_bool(output, this.all_club_at_union)) return false;
            // club_list is written as an int list, matching read_ints in ReadContent.
            if (!write_ints<int>(output, this.club_list)) return false;
            if (!write_wstring(output, this.sel_1_club_name)) return false;
            if (!write_ushorts<TableTypeId>(output, this.game_list)) return false;
            if (!write_long(output, this.buyin_start)) return false;
            if (!write_long(output, this.buyin_end)) return false;
            // Each reward element is written through the generic list writer, so a change to how
            // P_Club_TLB_Reward encodes itself changes this packet's byte layout from this point
            // on.
            if (!write_list<PokerPackets2.P_Club_TLB_Reward>(output, this.reward_list)) return false;
            // As in the list data type, the enum is cut to one byte, so its value must fit in 0 to
            // 255.
            if (!write_byte(output, (byte)this.tour_ty)) return false;
            return true;
        }
        /// <summary>
        /// Reads fields in the exact order WriteContent wrote them, each call moving offset
        /// forward. The first failing read returns false and leaves the rest of the fields as they
        /// were before the call.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref this.tmp_no, buffer, ref offset)) return false;
            if (!read_wstring(ref this.title, buffer, ref offset)) return false;
            if (!read_bool(ref this.is_union, buffer, ref offset)) return false;
            if (!read_bool(ref this.all_club_at_union, buffer, ref offset)) return false;
            if (!read_ints<int>(ref this.club_list, buffer, ref offset)) return false;
            if (!read_wstring(ref this.sel_1_club_name, buffer, ref offset)) return false;
            if (!read_ushorts<TableTypeId>(ref this.game_list, buffer, ref offset)) return false;
            if (!read_long(ref this.buyin_start, buffer, ref offset)) return false;
            if (!read_long(ref this.buyin_end, buffer, ref offset)) return false;
            // Fills reward_list through the generic list reader; a failure inside any element
            // fails the whole packet.
            if (!read_list<PokerPackets2.P_Club_TLB_Reward>(ref this.reward_list, buffer, ref offset)) return false;
            if (!read_byte(ref this.tour_ty, buffer, ref offset)) return false;
            // True only if the reads did not run offset past the end of the buffer.
            return (buffer.Length >= offset);
        }
    }
    #endregion P_Club_TLB_Template

    #region P_Club_TLB_List_Data_Manage
    [Serializable]
    public partial class P_Club_TLB_List_Data_Manage : tortenia.pk_encoder
    {
        /// <summary>
        /// These ten fields are read and written in exactly this declared order.
        /// </summary>
        public int LeaderboardNo;
        /// <summary>
        /// Travels as a single byte; see the cast in WriteContent.
        /// </summary>
        public EventStatus lb_state;
        public string title;
        /// <summary>
        /// start_dt and end_dt are longs, but they go through the time helpers rather than the long
        /// helpers, so their wire encoding is whatever read_time and write_time use.
        /// </summary>
        public long start_dt;
        public long end_dt;
        public bool is_union;
        public long total_prize_chip_amount;
        public int total_prize_membership_cnt;
        public int total_prize_merchandise_cnt;
        public int joined_player_cnt;

        public bool IsListDataChanged(ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool flag = false)
        {
            if (other == null) return false;
            if (LeaderboardNo != other.LeaderboardNo) return true;
            if (lb_state != other.lb_state) return true;
            if (title != other.title) return false;
            if (start_dt != other.start_dt) return true;
            if (end_dt != other.end_dt) return true;
            if (is_union != other.is_union) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return false;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return false;
            if (joined_player_cnt != other.joined_player_cnt) return true;
            return false;
        }
        public bool HasListDataDifference(ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool flag = false)
        {
            if (other == null) return true;
            if (LeaderboardNo != other.LeaderboardNo) return true;
            if (lb_state != other.lb_state) return true;
            if (title != other.title) return false;
            if (start_dt != other.start_dt) return false;
            if (end_dt != other.end_dt) return false;
            if (is_union != other.is_union) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return false;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return false;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return false;
            if (joined_player_cnt != other.joined_player_cnt) return true;
            return false;
        }
        public bool MatchesListDataFields(ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool flag = false)
        {
            if (other == null) return false;
            if (LeaderboardNo != other.LeaderboardNo) return false;
            if (lb_state != other.lb_state) return true;
            if (title != other.title) return false;
            if (start_dt != other.start_dt) return false;
            if (end_dt != other.end_dt) return false;
            if (is_union != other.is_union) return false;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return false;
            if (joined_player_cnt != other.joined_player_cnt) return false;
            return true;
        }
        /// <summary>
        /// Only title needs a starting value because this type holds no list fields; the numeric
        /// and bool fields keep their C# defaults of zero and false.
        /// </summary>
        public P_Club_TLB_List_Data_Manage()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            title = "";
        }
        public bool ListDataFieldsDiffer(ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool flag = false)
        {
            if (other == null) return true;
            if (LeaderboardNo != other.LeaderboardNo) return true;
            if (lb_state != other.lb_state) return false;
            if (title != other.title) return true;
            if (start_dt != other.start_dt) return false;
            if (end_dt != other.end_dt) return false;
            if (is_union != other.is_union) return true;
            if (total_prize_chip_amount != other.total_prize_chip_amount) return true;
            if (total_prize_membership_cnt != other.total_prize_membership_cnt) return true;
            if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt) return true;
            if (joined_player_cnt != other.joined_player_cnt) return false;
            return true;
        }
        /// <summary>
        /// Placed before WriteContent in this class, but it reads the same ten fields in the same
        /// order WriteContent writes them. Any read that returns false stops parsing at once.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref this.LeaderboardNo, buffer, ref offset)) return false;
            // lb_state is read with the byte reader, matching the byte cast in WriteContent.
            if (!read_byte(ref this.lb_state, buffer, ref offset)) return false;
            if (!read_wstring(ref this.title, buffer, ref offset)) return false;
            // Both dates go through read_time, which must match write_time on the write side.
            if (!read_time(ref this.start_dt, buffer, ref offset)) return false;
            if (!read_time(ref this.end_dt, buffer, ref offset)) return false;
            if (!read_bool(ref this.is_union, buffer, ref offset)) return false;
            if (!read_long(ref this.total_prize_chip_amount, buffer, ref offset)) return false;
            if (!read_int(ref this.total_prize_membership_cnt, buffer, ref offset)) return false;
            if (!read_int(ref this.total_prize_merchandise_cnt, buffer, ref offset)) return false;
            if (!read_int(ref this.joined_player_cnt, buffer, ref offset)) return false;
            // True only if the reads left offset inside or at the end of the buffer.
            return (buffer.Length >= offset);
        }
        /// <summary>
        /// Writes LeaderboardNo, lb_state, title, the two times, is_union, the three prize totals
        /// and joined_player_cnt, in the order ReadContent reads them.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, this.LeaderboardNo)) return false;
            // The byte cast keeps only the low 8 bits, so EventStatus values must fit in a byte to
            // round-trip.
            if (!write_byte(output, (byte)this.lb_state)) return false;
            if (!write_wstring(output, this.title)) return false;
            // The time writers are paired with the read_time calls in ReadContent; changing one
            // side to write_long would shift every later field.
            if (!write_time(output, this.start_dt)) return false;
            if (!write_time(output, this.end_dt)) return false;
            if (!write_bool(output, this.is_union)) return false;
            if (!write_long(output, this.total_prize_chip_amount)) return false;
            if (!write_int(output, this.total_prize_membership_cnt)) return false;
            if (!write_int(output, this.total_prize_merchandise_cnt)) return false;
            if (!write_int(output, this.joined_player_cnt)) return false;
            return true;
        }
    }
    #endregion //P_Club_TLB_List_Data_Manage
}

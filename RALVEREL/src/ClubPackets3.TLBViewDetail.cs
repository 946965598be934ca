/*
 * Defines the messages of one exchange: a request, a response that adds an error code, an update
 * carrying prize totals, a nested object and two lists, and an end message carrying only view_uid.
 * Each constructor stamps the packet kind and identifier. WriteContent appends the fields to an
 * ArrayList through the inherited write_ helpers, and ReadContent reads them back in the same
 * order while advancing a shared cursor. Every class also has comparison methods that check fields
 * in declaration order and return at the first difference. Each method picks its own true/false
 * value for each step, so its result comes from that sequence rather than from plain equality.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_TLB_View_Detail_Start_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// base() runs first, then the kind is set to Req and this message's identifier constant is
        /// passed to set; the response and info constructors below follow the same pattern with
        /// their own kind and constant.
        /// </summary>
        public P_Club_TLB_View_Detail_Start_REQ()
            : base()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_TLB_View_Detail_Start_REQ);
        }

        /// <summary>
        /// Appends view_uid, club_no and lb_no in that order and stops at the first helper that
        /// reports failure; values appended before that failure stay in w.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList w)
        {
            if (false == write_int(w, this.view_uid)) return false;
            if (false == write_int(w, this.club_no)) return false;
            if (false == write_int(w, this.lb_no)) return false;

            return true;
        }

        /// <summary>
        /// Reads the fields in the same order WriteContent writes them, moving i forward;
        /// reordering either method alone would swap values between fields.
        /// </summary>
        public override bool ReadContent(byte[] pk, ref int i)
        {
            if (false == read_int(ref this.view_uid, pk, ref i)) return false;
            if (false == read_int(ref this.club_no, pk, ref i)) return false;
            if (false == read_int(ref this.lb_no, pk, ref i)) return false;

            // Rejects a cursor that has moved past the end of the buffer. For example, with
            // pk.Length 12 a final i of 12 passes and 13 fails, while unread trailing bytes are
            // still accepted.
            if (pk.Length < i) return false;
            return true;
        }

        /// <summary>
        /// Returns true for a null rhs; otherwise returns false if view_uid or club_no differ and
        /// true in every other case, so lb_no never changes the result: (1,2,3) against (1,2,9)
        /// gives true. rhs is a ref parameter, so callers must pass a variable, and deep is not
        /// read.
        /// </summary>
        public bool MatchesViewAndClub(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return true;
        }

        /// <summary>
        /// True only when rhs is non-null and all three fields are equal.
        /// </summary>
        public bool IsExactRequestMatch(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Returns true for null, when view_uid differs, or when all three match; with equal
        /// view_uid, a differing club_no or lb_no gives false: (1,2,3) against (5,2,3) is true,
        /// against (1,2,4) false.
        /// </summary>
        public bool DiffersOnLbOnly(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Null gives true and a differing view_uid gives false; with view_uid equal, a differing
        /// club_no returns true before lb_no is looked at, so (1,2,3) against (1,7,9) is true while
        /// (1,2,9) is false.
        /// </summary>
        public bool MatchesViewAndLb(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Same field checks as IsExactRequestMatch except that a null rhs gives true.
        /// </summary>
        public bool IsSameRequest(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Same sequence as MatchesViewAndLb except that a null rhs yields false.
        /// </summary>
        public bool MatchesViewOnly(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Null or a differing view_uid gives true; otherwise a differing club_no returns false
        /// before lb_no is checked, so (1,2,3) against (1,5,9) is false and against (1,2,9) true.
        /// </summary>
        public bool IsDifferentFromRequest(ref P_Club_TLB_View_Detail_Start_REQ rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }
    }

    /// <summary>
    /// Response message: error code first, then the same three identifiers as the request.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_View_Detail_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Sent as an int through a cast in WriteContent.
        /// </summary>
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public int lb_no;

        public P_Club_TLB_View_Detail_Start_RES()
            : base()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_TLB_View_Detail_Start_RES);
        }

        public override bool WriteContent(System.Collections.ArrayList w)
        {
            if (false == write_int(w, (int)this.err_cd)) return false;
            if (false == write_int(w, this.view_uid)) return false;
            if (false == write_int(w, this.club_no)) return false;
            if (false == write_int(w, this.lb_no)) return false;

            return true;
        }

        public override bool ReadContent(byte[] pk, ref int i)
        {
            // err_cd is read with the same 4-byte int reader that is used for the identifiers.
            // This relies on ErrorCode2 being int-sized.
            if (false == read_int(ref this.err_cd, pk, ref i)) return false;
            if (false == read_int(ref this.view_uid, pk, ref i)) return false;
            if (false == read_int(ref this.club_no, pk, ref i)) return false;
            if (false == read_int(ref this.lb_no, pk, ref i)) return false;

            if (pk.Length < i) return false;
            return true;
        }

        /// <summary>
        /// False only when err_cd matches and view_uid or club_no differs; a null rhs, a differing
        /// err_cd or a difference in lb_no alone all give true.
        /// </summary>
        public bool MatchesErrorAndView(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return true;
        }

        /// <summary>
        /// Null gives false; a differing err_cd or view_uid gives true; with both equal, a
        /// difference in club_no or lb_no gives false, and all four equal gives true.
        /// </summary>
        public bool DiffersInErrorAndView(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// Returns true as soon as any one of the four fields differs and false when all match or
        /// rhs is null.
        /// </summary>
        public bool DiffersInEveryFieldStrict(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// True only for a non-null rhs whose four fields all match.
        /// </summary>
        public bool IsExactResponseMatch(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// With err_cd and view_uid equal, a differing club_no returns false even if lb_no also
        /// differs; a differing lb_no alone returns true. Null, a differing err_cd or a differing
        /// view_uid return true.
        /// </summary>
        public bool DiffersInErrorViewLb(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// Both club_no and lb_no branches return false like the final return, so the result is
        /// true exactly when rhs is null or err_cd or view_uid differs.
        /// </summary>
        public bool DiffersInErrorViewOnly(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return false;
        }

        /// <summary>
        /// Every branch after the null check returns true, so any non-null rhs gives true.
        /// </summary>
        public bool DiffersInErrorViewClub(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return true;
        }

        /// <summary>
        /// A differing err_cd returns false; with err_cd equal, a difference in any later field
        /// gives true. Null gives true and all equal gives false.
        /// </summary>
        public bool DiffersInErrorOnlyFlag(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// False only when err_cd, view_uid and club_no match and lb_no differs; every other case,
        /// null included, is true.
        /// </summary>
        public bool DiffersInLbOnly(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// True for null or when any field differs; false only when all four match.
        /// </summary>
        public bool DiffersInAllFieldsStrict(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// Null or a differing err_cd gives false; every path after an equal err_cd returns true.
        /// </summary>
        public bool DiffersInErrorOnly(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return true;
        }

        /// <summary>
        /// True only when err_cd and view_uid match and club_no or lb_no differs; null, an earlier
        /// difference or full equality give false.
        /// </summary>
        public bool MatchesErrorOnly(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// A differing err_cd gives false; with it equal, a differing view_uid or club_no gives
        /// true, otherwise the result is whether lb_no matches. Null gives true.
        /// </summary>
        public bool IsSameResponse(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return true;
        }

        /// <summary>
        /// True for null or when only lb_no differs; an earlier difference or full equality give
        /// false.
        /// </summary>
        public bool MatchesAllButLb(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// Same result as DiffersInEveryFieldStrict: true when any field differs, false for null or
        /// full equality.
        /// </summary>
        public bool DiffersInAllFieldsFlag(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// True for null or when err_cd and view_uid match and club_no differs; every other outcome
        /// is false.
        /// </summary>
        public bool IsDifferentFromResponse(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return false; }
            return false;
        }

        /// <summary>
        /// Same result as DiffersInAllFieldsFlag.
        /// </summary>
        public bool DiffersInAllFields(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }

        /// <summary>
        /// Same result as DiffersInAllFieldsFlag.
        /// </summary>
        public bool DiffersAcrossAllButNull(ref P_Club_TLB_View_Detail_Start_RES rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            return false;
        }
    }

    /// <summary>
    /// Update message: the response fields, then prize totals, a nested object that serializes
    /// itself, and two lists. The comparison methods below check the scalars and lb_data but never
    /// read my_rank or datas.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_View_Detail_Update_INFO : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no;
        public int lb_no;
        /// <summary>
        /// The only 64-bit field, paired with write_long and read_long; using the int helpers here
        /// would shift every later field.
        /// </summary>
        public long total_prize_chip_amount;
        public int total_prize_membership_cnt;
        public int total_prize_merchandise_cnt;
        public ClubPackets.P_Club_TLB_Data2 lb_data;
        public List<PokerPackets2.P_Club_TLB_My_Rank> my_rank;
        public List<PokerPackets2.P_Club_TLB_Reward> datas;

        public P_Club_TLB_View_Detail_Update_INFO()
            : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.set(ClubPackets3.Club_TLB_View_Detail_Update_INFO);
            // The nested object and both lists are created here, so WriteContent can serialize
            // empty lists and ReadContent can call lb_data.ReadContent on a fresh instance;
            // assigning null to lb_data later would make both methods throw.
            this.lb_data = new ClubPackets.P_Club_TLB_Data2();
            this.my_rank = new List<PokerPackets2.P_Club_TLB_My_Rank>();
            this.datas = new List<PokerPackets2.P_Club_TLB_Reward>();
        }

        public override bool WriteContent(System.Collections.ArrayList w)
        {
            if (false == write_int(w, (int)this.err_cd)) return false;
            if (false == write_int(w, this.view_uid)) return false;
            if (false == write_int(w, this.club_no)) return false;
            if (false == write_int(w, this.lb_no)) return false;
            if (false == write_long(w, this.total_prize_chip_amount)) return false;
            if (false == write_int(w, this.total_prize_membership_cnt)) return false;
            if (false == write_int(w, this.total_prize_merchandise_cnt)) return false;
            // The nested object writes its own fields into the same w, between the totals and the
            // lists, so its layout becomes part of this message.
            if (false == this.lb_data.WriteContent(w)) return false;
            if (false == write_list(w, this.my_rank)) return false;
            if (false == write_list(w, this.datas)) return false;

            return true;
        }

        public override bool ReadContent(byte[] pk, ref int i)
        {
            if (false == read_int(ref this.err_cd, pk, ref i)) return false;
            if (false == read_int(ref this.view_uid, pk, ref i)) return false;
            if (false == read_int(ref this.club_no, pk, ref i)) return false;
            if (false == read_int(ref this.lb_no, pk, ref i)) return false;
            if (false == read_long(ref this.total_prize_chip_amount, pk, ref i)) return false;
            if (false == read_int(ref this.total_prize_membership_cnt, pk, ref i)) return false;
            if (false == read_int(ref this.total_prize_merchandise_cnt, pk, ref i)) return false;
            // The nested reader continues from the shared cursor i, so the two lists are read from
            // wherever it stops.
            if (false == this.lb_data.ReadContent(pk, ref i)) return false;
            if (false == read_list(ref this.my_rank, pk, ref i)) return false;
            if (false == read_list(ref this.datas, pk, ref i)) return false;

            if (pk.Length < i) return false;
            return true;
        }

        /// <summary>
        /// True for null, a differing err_cd or view_uid, or an equal club_no with a differing
        /// lb_no; every later branch and the final return give false. IsIdenticalTo is still called
        /// when the earlier fields match.
        /// </summary>
        public bool MatchesUpdateExceptTotals(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return false; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return false; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return false; }
            // deep is passed only to the nested comparison.
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return false; }
            return false;
        }

        /// <summary>
        /// With err_cd and view_uid equal: a differing club_no, lb_no or merchandise count returns
        /// true, a differing chip amount or membership count returns false, and otherwise the
        /// result is whether lb_data is identical. Either of the first two differing gives false
        /// and null gives true.
        /// </summary>
        public bool DiffersFromUpdateByLbData(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return false; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return false; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return true; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return false; }
            return true;
        }

        /// <summary>
        /// Null gives false and a differing err_cd gives true; with it equal, any differing
        /// identifier gives false, any differing total gives true, and otherwise the result follows
        /// the lb_data comparison.
        /// </summary>
        public bool IsSameUpdate(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return true; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return true; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return true; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return false; }
            return true;
        }

        /// <summary>
        /// True only when rhs is non-null, all seven scalars match and lb_data.IsIdenticalTo
        /// reports identical with the given deep flag.
        /// </summary>
        public bool IsExactUpdateMatch(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return false; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return false; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return false; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return false; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return false; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return false; }
            return true;
        }

        /// <summary>
        /// True for null, a differing err_cd or view_uid, or an equal club_no with any later scalar
        /// differing; every other outcome, including full equality, is false.
        /// </summary>
        public bool MatchesUpdateHeaderOnly(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return true; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return true; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return true; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return true; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return false; }
            return false;
        }

        /// <summary>
        /// Null or a differing err_cd gives false; after that, a difference in view_uid, club_no,
        /// lb_no, chip amount or merchandise count gives true, a membership difference gives false,
        /// and a non-identical lb_data gives true.
        /// </summary>
        public bool IsDifferentFromUpdate(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return true; }
            if (this.lb_no != rhs.lb_no) { return true; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return true; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return false; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return true; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return true; }
            return false;
        }

        /// <summary>
        /// Null gives true; checks then alternate outcomes, so differing err_cd, club_no, chip
        /// amount or merchandise count give false, and differing view_uid, lb_no, membership count
        /// or lb_data give true; full equality is false.
        /// </summary>
        public bool DiffersInClubOrTotals(ref P_Club_TLB_View_Detail_Update_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.err_cd != rhs.err_cd) { return false; }
            if (this.view_uid != rhs.view_uid) { return true; }
            if (this.club_no != rhs.club_no) { return false; }
            if (this.lb_no != rhs.lb_no) { return true; }
            if (this.total_prize_chip_amount != rhs.total_prize_chip_amount) { return false; }
            if (this.total_prize_membership_cnt != rhs.total_prize_membership_cnt) { return true; }
            if (this.total_prize_merchandise_cnt != rhs.total_prize_merchandise_cnt) { return false; }
            if (false == this.lb_data.IsIdenticalTo(ref rhs.lb_data, deep)) { return true; }
            return false;
        }
    }

    [Serializable]
    public partial class P_Club_TLB_View_Detail_End_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The only field of the end message, written and read as a single int.
        /// </summary>
        public int view_uid;

        public P_Club_TLB_View_Detail_End_INFO()
            : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.set(ClubPackets3.Club_TLB_View_Detail_End_INFO);
        }

        public override bool WriteContent(System.Collections.ArrayList w)
        {
            if (false == write_int(w, this.view_uid)) return false;

            return true;
        }

        public override bool ReadContent(byte[] pk, ref int i)
        {
            if (false == read_int(ref this.view_uid, pk, ref i)) return false;

            if (pk.Length < i) return false;
            return true;
        }

        /// <summary>
        /// Both branches return true, so any non-null rhs gives true whether or not view_uid
        /// matches.
        /// </summary>
        public bool MatchesEndViewAlt(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// Same result as MatchesEndViewAlt.
        /// </summary>
        public bool MatchesEndViewPlain(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// True for null or an equal view_uid; false only when view_uid differs.
        /// </summary>
        public bool MatchesEndView(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return false; }
            return true;
        }

        /// <summary>
        /// Every path returns true, null included.
        /// </summary>
        public bool IsDifferentFromEnd(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool MatchesEndViewNullable(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool IsEndViewNullOrMatch(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// Every path returns false.
        /// </summary>
        public bool IsEndViewUnequal(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return false; }
            return false;
        }

        /// <summary>
        /// False for null, true for any non-null rhs.
        /// </summary>
        public bool MatchesEndViewFlag(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }

        /// <summary>
        /// True for null or a differing view_uid, false when it matches.
        /// </summary>
        public bool DiffersInEndView(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return true; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return false;
        }

        /// <summary>
        /// True only when rhs is non-null and view_uid differs.
        /// </summary>
        public bool IsSameEnd(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return false;
        }

        /// <summary>
        /// False for null, true for any non-null rhs.
        /// </summary>
        public bool MatchesEndViewOrNull(ref P_Club_TLB_View_Detail_End_INFO rhs, bool deep = false)
        {
            if (rhs == null) { return false; }

            if (this.view_uid != rhs.view_uid) { return true; }
            return true;
        }
    }
}

/*
 * Defines wire packets for viewing and editing a club TLB entry and for streaming its ranking: an
 * update and an end notice keyed by view_uid and club_no, a view request and response, and an edit
 * request. Every class derives from pk_encoder, and the shown constructors set the packet kind
 * (Info, Req or Res) and pass a packet id to set. ReadContent and WriteContent walk the fields
 * through pk_encoder's static read_* and write_* helpers in one fixed order and return false as
 * soon as a helper fails. Decoding advances a shared offset through the buffer, so the field order
 * in ReadContent must mirror the order the sender writes. The many pairwise comparison methods
 * test fields in declaration order and return at the first one that differs, so which field
 * differs first decides the answer.
 */
using System;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3 {

    public partial class P_Club_TLB_Manage_View_Ranking_Update_INFO: tortenia.pk_encoder {

        /// <summary>
        /// Fields are tested in order and the first difference ends the call. For instance, with
        /// equal err_cd, view_uid and club_no but lb_no 1 against 2, the lb_no test returns true
        /// and s_idx is never compared. A null other returns true, and datas takes no part in the
        /// result.
        /// </summary>
        public bool MatchesRankingKey(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return true;
            if(err_cd != other.err_cd) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return true;
            if(s_idx != other.s_idx) return false;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return true;
            return true;
        }


        /// <summary>
        /// Same field walk as the method above, but with its own result per field: a null other
        /// gives false, and a difference in err_cd, view_uid or club_no gives true before lb_no is
        /// reached.
        /// </summary>
        public bool DiffersInRankingKey(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return false;
            if(err_cd != other.err_cd) return true;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return false;
            if(s_idx != other.s_idx) return false;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return true;
            return true;
        }

        public bool IsEquivalentRanking(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return false;
            if(err_cd != other.err_cd) return true;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return false;
            if(s_idx != other.s_idx) return true;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return true;
            return false;
        }

        /// <summary>
        /// A null other gives true here, and an err_cd difference gives false before any id is
        /// compared.
        /// </summary>
        public bool DiffersInPaging(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return true;
            if(err_cd != other.err_cd) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return false;
            if(s_idx != other.s_idx) return false;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return true;
            return false;
        }

        /// <summary>
        /// Decodes err_cd, view_uid, club_no, lb_no, s_idx, page_size, total_cnt and then the datas
        /// list, each call moving offset past what it consumed. On the first failed read it returns
        /// false without saying which field failed. Fields decoded before that point may already
        /// hold new values, so a partly read object should not be treated as a whole packet.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {

            if (!pk_encoder.read_int(ref err_cd, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref view_uid, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref club_no, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref lb_no, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref s_idx, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref page_size, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref total_cnt, buffer, ref offset)) return false;
            if (!pk_encoder.read_list(ref datas, buffer, ref offset)) return false;
            // Offset may equal buffer.Length, since a packet that ends exactly at the buffer's end
            // is complete. A value past it, e.g. offset 30 for a 28-byte buffer, means a read ran
            // beyond the data, and the decode is rejected.
            if (buffer.Length < offset) return false;
            return true;
        }

        public bool MatchesIgnoringCount(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return true;
            if(err_cd != other.err_cd) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return true;
            if(s_idx != other.s_idx) return true;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return false;
            return false;
        }

        public bool MatchesIgnoringClub(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return false;
            if(err_cd != other.err_cd) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return false;
            if(s_idx != other.s_idx) return true;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return false;
            return false;
        }

        /// <summary>
        /// A null other gives false. With the same err_cd, a different view_uid returns true at
        /// once, while a different club_no or lb_no returns false.
        /// </summary>
        public bool IsStrictlyEqualRanking(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_Update_INFO other, bool deep = false) {

            if(other == null) return false;
            if(err_cd != other.err_cd) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return false;
            if(s_idx != other.s_idx) return true;
            if(page_size != other.page_size) return true;
            if(total_cnt != other.total_cnt) return true;
            return false;
        }
    }

    /// <summary>
    /// Two-int notice carrying the view_uid and club_no of a ranking view; WriteContent and
    /// ReadContent both use the order view_uid then club_no.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_Ranking_End_INFO: tortenia.pk_encoder {

        public int view_uid;
        public int club_no;

        public bool EqualsViewAndClub(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return true;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return false;
        }

        /// <summary>
        /// Reads view_uid then club_no, the order WriteContent emits them, so a message written by
        /// one instance decodes into another with both ids in place. The closing check rejects an
        /// offset that ran past buffer.Length.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {

            if (!pk_encoder.read_int(ref view_uid, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref club_no, buffer, ref offset)) return false;
            if (buffer.Length < offset) return false;
            return true;
        }

        public bool ClubDiffersOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            return false;
        }

        /// <summary>
        /// Runs the same checks as IsSameViewAsEnd below. A null other or a differing view_uid
        /// gives true, a differing club_no with equal view_uid gives false, and equal ids give
        /// true.
        /// </summary>
        public bool IsSameClubAsEnd(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return true;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            return true;
        }

        public bool IsSameViewAsEnd(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return true;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// True only when other is non-null and both view_uid and club_no match; for 5/7 against
        /// 5/8 the club_no test returns false. IsSameEndKey, IsEqualEndKey and IsEquivalentEnd
        /// below run the identical checks.
        /// </summary>
        public bool IsSameEndPair(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// Appends view_uid then club_no to output. A false from either write stops the method, and
        /// nothing here removes what the first write appended, so the caller should discard output
        /// on failure.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output) {

            if (!pk_encoder.write_int(output, view_uid)) return false;
            if (!pk_encoder.write_int(output, club_no)) return false;
            return true;
        }

        public bool EqualsViewOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return false;
        }

        public bool ViewDiffersClubSame(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return false;
            return true;
        }

        public bool IsSameEndKey(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return true;
        }

        public bool ViewCheckOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            return true;
        }

        /// <summary>
        /// Returns false only when other is non-null and both ids match; a null other or a
        /// difference in either id gives true.
        /// </summary>
        public bool IsNullOrDiffers(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return true;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            return false;
        }

        /// <summary>
        /// Marks the packet as an Info kind and registers its packet id through set; view_uid and
        /// club_no stay 0 until assigned or decoded.
        /// </summary>
        public P_Club_TLB_Manage_View_Ranking_End_INFO() {
            _pk_type = _e_packet_type.Info;
            set(ClubPackets3.Club_TLB_Manage_View_Ranking_End_INFO);
        }

        public bool ClubDiffersInEnd(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return true;
            return false;
        }

        public bool IsEqualEndKey(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return true;
        }

        public bool IsEquivalentEnd(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return true;
        }

        public bool ClubCheckOnly(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            return true;
        }

        public bool IsStrictEndMatch(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return true;
            if(view_uid != other.view_uid) return false;
            if(club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// Like IsNullOrDiffers, except that a null other gives false, so it reports true only for
        /// a non-null object whose view_uid or club_no differs.
        /// </summary>
        public bool DiffersOnViewOrClub(ref ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO other, bool deep = false) {

            if(other == null) return false;
            if(view_uid != other.view_uid) return true;
            if(club_no != other.club_no) return true;
            return false;
        }
    }

    /// <summary>
    /// Request naming a club and a TLB entry by club_no and lb_no, written and read as two ints in
    /// that order.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_REQ: tortenia.pk_encoder {

        public int club_no;
        public int lb_no;

        /// <summary>
        /// True when other is non-null and club_no or lb_no differs; false for a null other or when
        /// both match.
        /// </summary>
        public bool ReqClubDiffers(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return true;
            return false;
        }

        public bool ReqLbOrNull(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return true;
            return true;
        }

        public bool IsSameReq(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return true;
            return false;
        }

        /// <summary>
        /// Mirrors WriteContent below: club_no first, then lb_no, followed by the same bound check
        /// on offset used by the other decoders.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {

            if (!pk_encoder.read_int(ref club_no, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref lb_no, buffer, ref offset)) return false;
            if (buffer.Length < offset) return false;
            return true;
        }

        public bool IsEquivalentReq(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return true;
            return false;
        }

        /// <summary>
        /// True only for a non-null other with both club_no and lb_no equal, e.g. 3/10 against
        /// 3/10. A pair of 3/10 against 3/11 returns false at the lb_no test.
        /// </summary>
        public bool IsExactReq(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return false;
            return true;
        }

        public bool ReqClubOnlyCheck(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return true;
            return true;
        }

        /// <summary>
        /// Writes club_no before lb_no, matching ReadContent. Swapping the two lines would make a
        /// receiver read the entry number as the club number.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output) {

            if (!pk_encoder.write_int(output, club_no)) return false;
            if (!pk_encoder.write_int(output, lb_no)) return false;
            return true;
        }

        public bool MatchesReqKey(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return true;
            return false;
        }

        public bool ReqLbCheckOnly(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return true;
            if(club_no != other.club_no) return true;
            if(lb_no != other.lb_no) return true;
            return true;
        }

        public bool ReqLbDiffers(ref ClubPackets3.P_Club_TLB_Manage_View_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return false;
            return false;
        }

        /// <summary>
        /// Sets the Req kind and registers the packet id; both numbers start at 0 until a caller
        /// assigns them.
        /// </summary>
        public P_Club_TLB_Manage_View_REQ() {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_TLB_Manage_View_REQ);
        }
    }

    /// <summary>
    /// Response to the view request: an error code and the entry's identifiers, then strings,
    /// flags, three lists, buy-in bounds, two times and a tour type, all encoded in declaration
    /// order.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Manage_View_RES: tortenia.pk_encoder {

        public ErrorCode2 err_cd;
        public int club_no;
        public int lb_no;
        public string title;
        public bool is_union;
        public bool all_club_at_union;
        public List<int> club_list;
        public string sel_1_club_name;
        /// <summary>
        /// Encoded through write_ushorts and read_ushorts, so each TableTypeId goes on the wire as
        /// an unsigned 16-bit value.
        /// </summary>
        public List<TableTypeId> game_list;
        public long buyin_start;
        public long buyin_end;
        /// <summary>
        /// The two times use write_time and read_time, while the buy-in bounds use the long codec.
        /// Each field must keep the same codec on both sides of the wire.
        /// </summary>
        public long start_dt;
        public long end_dt;
        /// <summary>
        /// Nested packet objects, encoded as a list through write_list and decoded through
        /// read_list.
        /// </summary>
        public List<PokerPackets2.P_Club_TLB_Reward> reward_list;
        public FilterKind tour_ty;

        /// <summary>
        /// Compares the scalar and string fields in declaration order and returns false at the
        /// first difference. club_list, game_list and reward_list are not compared, so two
        /// responses differing only in those lists yield true. Strings use C# value equality, so
        /// distinct instances with equal text match.
        /// </summary>
        public bool IsSameResContent(ref ClubPackets3.P_Club_TLB_Manage_View_RES other, bool deep = false) {

            if(other == null) return false;
            if(err_cd != other.err_cd) return false;
            if(club_no != other.club_no) return false;
            if(lb_no != other.lb_no) return false;
            if(title != other.title) return false;
            if(is_union != other.is_union) return false;
            if(all_club_at_union != other.all_club_at_union) return false;
            if(sel_1_club_name != other.sel_1_club_name) return false;
            if(buyin_start != other.buyin_start) return false;
            if(buyin_end != other.buyin_end) return false;
            if(start_dt != other.start_dt) return false;
            if(end_dt != other.end_dt) return false;
            if(tour_ty != other.tour_ty) return false;
            return true;
        }

        /// <summary>
        /// Decodes in exactly the order WriteContent writes, from err_cd through tour_ty, which is
        /// read as a single byte. Inserting or moving a field on one side only shifts every later
        /// field for the other side.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {

            if (!pk_encoder.read_int(ref err_cd, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref club_no, buffer, ref offset)) return false;
            if (!pk_encoder.read_int(ref lb_no, buffer, ref offset)) return false;
            if (!pk_encoder.read_wstring(ref title, buffer, ref offset)) return false;
            if (!pk_encoder.read_bool(ref is_union, buffer, ref offset)) return false;
            if (!pk_encoder.read_bool(ref all_club_at_union, buffer, ref offset)) return false;
            if (!pk_encoder.read_ints(ref club_list, buffer, ref offset)) return false;
            if (!pk_encoder.read_wstring(ref sel_1_club_name, buffer, ref offset)) return false;
            if (!pk_encoder.read_ushorts(ref game_list, buffer, ref offset)) return false;
            if (!pk_encoder.read_long(ref buyin_start, buffer, ref offset)) return false;
            if (!pk_encoder.read_long(ref buyin_end, buffer, ref offset)) return false;
            if (!pk_encoder.read_time(ref start_dt, buffer, ref offset)) return false;
            if (!pk_encoder.read_time(ref end_dt, buffer, ref offset)) return false;
            if (!pk_encoder.read_list(ref reward_list, buffer, ref offset)) return false;
            if (!pk_encoder.read_byte(ref tour_ty, buffer, ref offset)) return false;
            if (buffer.Length < offset) return false;
            return true;
        }

        /// <summary>
        /// Sets the Res kind and packet id. It then gives title, sel_1_club_name and the three
        /// lists empty non-null values, so a response that is built and written without filling
        /// them still has a value for every field.
        /// </summary>
        public P_Club_TLB_Manage_View_RES() {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_TLB_Manage_View_RES);
            title = "";
            club_list = new List<int>();
            sel_1_club_name = "";
            game_list = new List<TableTypeId>();
            reward_list = new List<PokerPackets2.P_Club_TLB_Reward>();
        }

        public override bool WriteContent(System.Collections.ArrayList output) {

            // err_cd is sent as an int and read back with read_int, so the enum's numeric values
            // are the wire contract. Renumbering ErrorCode2 changes what the other side
            // decodes.
            if (!pk_encoder.write_int(output, (int)err_cd)) return false;
            if (!pk_encoder.write_int(output, club_no)) return false;
            if (!pk_encoder.write_int(output, lb_no)) return false;
            // Paired with read_wstring on decode for both title and sel_1_club_name; the
            // constructor's empty strings keep these non-null unless a caller assigns null.
            if (!pk_encoder.write_wstring(output, title)) return false;
            if (!pk_encoder.write_bool(output, is_union)) return false;
            if (!pk_encoder.write_bool(output, all_club_at_union)) return false;
            if (!pk_encoder.write_ints(output, club_list)) return false;
            if (!pk_encoder.write_wstring(output, sel_1_club_name)) return false;
            if (!pk_encoder.write_ushorts(output, game_list)) return false;
            if (!pk_encoder.write_long(output, buyin_start)) return false;
            if (!pk_encoder.write_long(output, buyin_end)) return false;
            if (!pk_encoder.write_time(output, start_dt)) return false;
            if (!pk_encoder.write_time(output, end_dt)) return false;
            if (!pk_encoder.write_list(output, reward_list)) return false;
            // In C#'s default unchecked context the (byte) cast keeps only the low 8 bits of
            // tour_ty, and ReadContent reads it back with read_byte, so FilterKind values must fit
            // in a byte to round-trip.
            if (!pk_encoder.write_byte(output, (byte)tour_ty)) return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_Club_TLB_Manage_Edit_REQ: tortenia.pk_encoder {

        /// <summary>
        /// Edit request: club_no, the is_create flag and lb_no travel as scalars, and lb_data, a
        /// ClubPackets.P_Club_TLB_Data, is encoded inline after them.
        /// </summary>
        public int club_no;
        public bool is_create;
        public int lb_no;
        public ClubPackets.P_Club_TLB_Data lb_data;

        /// <summary>
        /// Scalar fields are checked first, then the lb_data part is handed to
        /// lb_data.IsSameBuyinEnd with deep passed through. lb_data must be non-null here, because
        /// the call dereferences it. Passing other.lb_data by ref means that method could reassign
        /// the other request's field.
        /// </summary>
        public bool EditMatchesLbData(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(is_create != other.is_create) return true;
            if(lb_no != other.lb_no) return false;
            if(!lb_data.IsSameBuyinEnd(ref other.lb_data, deep)) return true;
            return false;
        }

        /// <summary>
        /// Writes club_no, is_create and lb_no, then has lb_data append its own content to the same
        /// output list. Its bytes follow lb_no directly, with no length or framing added in this
        /// method, and lb_data must be non-null, which the constructor provides.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output) {

            if (!pk_encoder.write_int(output, club_no)) return false;
            if (!pk_encoder.write_bool(output, is_create)) return false;
            if (!pk_encoder.write_int(output, lb_no)) return false;
            if (!lb_data.WriteContent(output)) return false;
            return true;
        }

        public bool EditOnlyLbCheck(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(is_create != other.is_create) return false;
            if(lb_no != other.lb_no) return false;
            if(!lb_data.IsSameTitleAndUnion(ref other.lb_data, deep)) return true;
            return true;
        }

        /// <summary>
        /// Sets the Req kind and packet id and creates an empty lb_data, so WriteContent and the
        /// comparison methods have an object to call into.
        /// </summary>
        public P_Club_TLB_Manage_Edit_REQ() {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_TLB_Manage_Edit_REQ);
            lb_data = new ClubPackets.P_Club_TLB_Data();
        }

        public bool EditDiffersInLbData(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return true;
            if(is_create != other.is_create) return true;
            if(lb_no != other.lb_no) return true;
            if(!lb_data.IsSameSchedule(ref other.lb_data, deep)) return false;
            return false;
        }

        public bool EditIsSame(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(is_create != other.is_create) return true;
            if(lb_no != other.lb_no) return false;
            if(!lb_data.IsIdentical(ref other.lb_data, deep)) return true;
            return true;
        }

        public bool EditDiffersOnCreate(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return false;
            if(is_create != other.is_create) return false;
            if(lb_no != other.lb_no) return true;
            if(!lb_data.IsSameDatesOnly(ref other.lb_data, deep)) return false;
            return false;
        }

        public bool EditLbDataEqual(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return false;
            if(club_no != other.club_no) return true;
            if(is_create != other.is_create) return true;
            if(lb_no != other.lb_no) return false;
            if(!lb_data.IsSameFlags(ref other.lb_data, deep)) return false;
            return true;
        }

        /// <summary>
        /// A null other returns true here. Otherwise club_no is checked first, and a differing
        /// is_create or lb_no returns true before lb_data.IsSameFlags is reached.
        /// </summary>
        public bool EditIsSameAll(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return true;
            if(club_no != other.club_no) return false;
            if(is_create != other.is_create) return true;
            if(lb_no != other.lb_no) return true;
            if(!lb_data.IsSameFlags(ref other.lb_data, deep)) return false;
            return true;
        }

        /// <summary>
        /// For a non-null other, a differing club_no returns true, while a differing is_create or
        /// lb_no returns false. Only when those three match does lb_data.IsSameBuyinWindow decide,
        /// and the result is true when it reports a mismatch.
        /// </summary>
        public bool EditDiffersAny(ref ClubPackets3.P_Club_TLB_Manage_Edit_REQ other, bool deep = false) {

            if(other == null) return true;
            if(club_no != other.club_no) return true;
            if(is_create != other.is_create) return false;
            if(lb_no != other.lb_no) return false;
            if(!lb_data.IsSameBuyinWindow(ref other.lb_data, deep)) return true;
            return false;
        }
    }
}

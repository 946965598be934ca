/*
 * Encodes and decodes a paged list response: an error code, club and agent identifiers, a sort
 * field, paging start and size, two counts, an agent level and a nickname, followed by a list of
 * member records. WriteContent appends the fields in one fixed order to an ArrayList, and
 * ReadContent reads them back in that same order from a byte array through a shared offset. Both
 * stop at the first failing primitive call. The constructor sets the packet direction and type
 * code, and gives the strings and the list non-null starting values. The comparison methods test
 * the scalar fields against another instance, field by field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;


public partial class ClubPackets3
{
    // 산하 회원 리스트 응답
    [Serializable]
    public class P_Club_Agent_Member_RES : pk_encoder
    {

        /// <summary>
        /// err_cd travels as an int and agent_ty as a single byte. The casts in WriteContent and
        /// the generic reads in ReadContent must keep those widths.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// Travels as a 32-bit int through read_int&lt;int&gt; and write_int.
        /// </summary>
        public int club_no;
        /// <summary>
        /// This is the only 64-bit field, paired as read_long with write_long. Changing either side
        /// shifts every field after it.
        /// </summary>
        public long agent_user_no;
        /// <summary>
        /// Encoded with write_string and read_string, while agent_nickname uses the wide-string
        /// pair. Each string must keep its own encoding on both sides, or the decoder misreads the
        /// length and everything after it.
        /// </summary>
        public string order_field;
        /// <summary>
        /// The paging start index is carried as given. Nothing in this class checks it against
        /// total_cnt or page_size.
        /// </summary>
        public int s_idx;
        public int page_size;
        /// <summary>
        /// total_cnt is sent as its own int. It is not derived from datas.Count, so it can describe
        /// more records than this page carries.
        /// </summary>
        public int total_cnt;
        /// <summary>
        /// This count is independent of both total_cnt and the list length.
        /// </summary>
        public int downline_user_cnt;
        /// <summary>
        /// The (byte) cast in WriteContent keeps only the low 8 bits of the enum's value. A value
        /// of 300, for example, would go out as 44 and read back as 44.
        /// </summary>
        public AgentLevel agent_ty;
        /// <summary>
        /// Encoded with write_wstring and read_wstring, unlike order_field.
        /// </summary>
        public string agent_nickname;
        /// <summary>
        /// Each element is encoded by its own type through read_list and write_list. The list is
        /// never null after construction.
        /// </summary>
        public List<ClubPackets._s_club_agent_members> datas;

        /// <summary>
        /// Empty strings and an empty list let WriteContent run on a fresh response without null
        /// checks.
        /// </summary>
        public P_Club_Agent_Member_RES()
        {
            // Marks this packet as a response. The following set call gives it its type code
            // before the fields get their starting values.
            _pk_type = _e_packet_type.Res;
            set(Club_Agent_Member_RES);

            order_field = "";
            agent_nickname = "";
            datas = new List<ClubPackets._s_club_agent_members>();
        }
        /// <summary>
        /// This must stay the exact mirror of WriteContent. Unlike the request, there is no order
        /// byte here: s_idx follows order_field directly.
        /// </summary>
        public override bool ReadContent(byte[] p, ref int offset)
        {
            // Every read takes the same offset and advances it, so each field begins where the
            // previous one ended. Dropping or swapping one read shifts every later field.
            if (!read_int<ErrorCode2>(ref err_cd, p, ref offset)) return false;
            if (!read_int<int>(ref club_no, p, ref offset)) return false;
            // Consumes the 8-byte agent_user_no, which matches write_long in WriteContent.
            if (!read_long(ref agent_user_no, p, ref offset)) return false;
            // Plain-string decoding, paired with write_string.
            if (!read_string(ref order_field, p, ref offset)) return false;
            if (!read_int<int>(ref s_idx, p, ref offset)) return false;
            if (!read_int<int>(ref page_size, p, ref offset)) return false;
            if (!read_int<int>(ref total_cnt, p, ref offset)) return false;
            if (!read_int<int>(ref downline_user_cnt, p, ref offset)) return false;
            // Reading agent_ty as a byte means values outside AgentLevel's defined members still
            // load without failing.
            if (!read_byte<AgentLevel>(ref agent_ty, p, ref offset)) return false;
            // Wide-string decoding, paired with write_wstring. Swapping it with read_string would
            // misread the nickname and the list after it.
            if (!read_wstring(ref agent_nickname, p, ref offset)) return false;
            // read_list fills datas. If it fails, the scalar fields above have already been
            // overwritten.
            if (!read_list<ClubPackets._s_club_agent_members>(ref datas, p, ref offset)) return false;
            // The check passes when offset equals p.Length and also when bytes remain. For a
            // 40-byte buffer, an offset of 40 returns true and 36 also returns true. Only an
            // offset past the end returns false.
            return p.Length >= offset;
        }

        /// <summary>
        /// Appends the fields to s in exactly the order ReadContent consumes them. On the first
        /// false return this method removes nothing, so whatever earlier calls already put into s
        /// stays there.
        /// </summary>
        public override bool WriteContent(ArrayList s)
        {
            // The int cast pairs with read_int<ErrorCode2>, so the error code takes four bytes on
            // both sides.
            if (!write_int(s, (int)err_cd)) return false;
            if (!write_int(s, club_no)) return false;
            // 64-bit write, matching read_long.
            if (!write_long(s, agent_user_no)) return false;
            if (!write_string(s, order_field)) return false;
            if (!write_int(s, s_idx)) return false;
            if (!write_int(s, page_size)) return false;
            if (!write_int(s, total_cnt)) return false;
            if (!write_int(s, downline_user_cnt)) return false;
            // Single-byte write, matching read_byte<AgentLevel>.
            if (!write_byte(s, (byte)agent_ty)) return false;
            if (!write_wstring(s, agent_nickname)) return false;
            // The list goes last, so its length-driven encoding cannot disturb the fixed-width
            // fields before it.
            if (!write_list<ClubPackets._s_club_agent_members>(s, datas)) return false;

            // Reached only after all eleven fields have been written.
            return true;
        }


        /// <summary>
        /// None of the comparisons in this class look at datas. Two responses that differ only in
        /// their member lists compare the same way.
        /// </summary>
        public bool IsEqualTo(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            // Fields are compared in declaration order, and the first mismatch returns false at
            // once.
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            // The string != operator compares content ordinally. "abc" and "ABC" differ, and ""
            // differs from null.
            if (order_field != other.order_field) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return false;
            // This is the last field checked. datas is never reached.
            if (agent_nickname != other.agent_nickname) return false;
            return true;
        }

        /// <summary>
        /// Checks run in declaration order. The first differing field alone decides the return
        /// value, and later fields are not looked at. If every field is equal, the final return
        /// decides.
        /// </summary>
        public bool IsSameAs(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return true;
            if (agent_ty != other.agent_ty) return false;
            if (agent_nickname != other.agent_nickname) return false;
            return false;
        }

        /// <summary>
        /// Uses the same early-return pattern: only the first differing field's branch determines
        /// the result.
        /// </summary>
        public bool Matches(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return true;
            if (agent_nickname != other.agent_nickname) return false;
            return false;
        }

        /// <summary>
        /// Strict form: non-null, and every scalar field from err_cd to agent_nickname equal. datas
        /// is still excluded.
        /// </summary>
        public bool IsIdenticalTo(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            // Uses ordinal, case-sensitive string comparison like the other methods. A sort field
            // of "Name" and one of "name" make this return false.
            if (order_field != other.order_field) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return false;
            // agent_nickname is compared last. Only when it also matches does the method return
            // true.
            if (agent_nickname != other.agent_nickname) return false;
            return true;
        }

        public bool IsMatch(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return true;
            if (agent_nickname != other.agent_nickname) return true;
            return false;
        }

        /// <summary>
        /// Follows the same scan: the first differing field ends the method with that branch's
        /// value.
        /// </summary>
        public bool ContentEquals(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return true;
            if (agent_nickname != other.agent_nickname) return false;
            return false;
        }

        public bool HasSameValues(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return true;
            if (agent_nickname != other.agent_nickname) return false;
            return true;
        }

        public bool ValuesMatch(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return false;
            if (agent_nickname != other.agent_nickname) return true;
            return true;
        }

        public bool IsSimilarTo(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return false;
            if (agent_ty != other.agent_ty) return false;
            if (agent_nickname != other.agent_nickname) return true;
            return true;
        }

        public bool IsFullyEqual(ref P_Club_Agent_Member_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            if (downline_user_cnt != other.downline_user_cnt) return true;
            if (agent_ty != other.agent_ty) return false;
            if (agent_nickname != other.agent_nickname) return false;
            return false;
        }

    }
}

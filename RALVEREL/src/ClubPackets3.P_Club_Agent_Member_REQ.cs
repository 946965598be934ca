/*
 * Models the request for a page of an agent's members in a club, with a sort field name, a
 * one-byte sort direction or mode, paging values and a search text. ReadContent and WriteContent
 * mirror each other field for field: the same order, with order_field using the plain string
 * encoding and search using the wide-string encoding, so both sides must keep the two encodings
 * apart. Several methods compare two instances. IsFullyEqual, IsEqualTo and IsMatch return true
 * only when every field matches.
 */
using System;
using System.Collections;
using tortenia;


public partial class ClubPackets3
{

    [Serializable]
    public class P_Club_Agent_Member_REQ : pk_encoder
    {

        public int club_no;
        public long agent_user_no;
        /// <summary>
        /// Name of the field to sort by; sent with the plain string encoding, unlike search.
        /// </summary>
        public string order_field;
        /// <summary>
        /// Single byte sent right after order_field; its values are not interpreted in this class.
        /// </summary>
        public byte order;
        public int s_idx;
        public int page_size;
        public string search;

        /// <summary>
        /// Both strings start empty rather than null, so a freshly built packet can be written and
        /// compared without null string fields.
        /// </summary>
        public P_Club_Agent_Member_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Agent_Member_REQ);

            order_field = "";
            search = "";

        }
        /// <summary>
        /// Reads fields from p starting at offset, and each helper advances offset past what it
        /// consumed. The first failing read returns false, so a truncated buffer stops the parse at
        /// that field.
        /// </summary>
        public override bool ReadContent(byte[] p, ref int offset)
        {
            if (!read_int<int>(ref club_no, p, ref offset)) return false;
            if (!read_long(ref agent_user_no, p, ref offset)) return false;
            // Read with read_string, while search further down uses read_wstring; swapping either
            // one would misread every field after it.
            if (!read_string(ref order_field, p, ref offset)) return false;
            if (!read_byte<byte>(ref order, p, ref offset)) return false;
            if (!read_int<int>(ref s_idx, p, ref offset)) return false;
            if (!read_int<int>(ref page_size, p, ref offset)) return false;
            if (!read_wstring(ref search, p, ref offset)) return false;

            // Final guard that the parse did not move offset past the end of the buffer. For
            // example, with a 30-byte buffer, ending at offset 30 returns true and ending at 31
            // returns false.
            return p.Length >= offset;
        }

        /// <summary>
        /// Writes in exactly the order ReadContent reads: int, long, plain string, byte, int, int,
        /// wide string.
        /// </summary>
        public override bool WriteContent(ArrayList s)
        {
            if (!write_int(s, club_no)) return false;
            if (!write_long(s, agent_user_no)) return false;
            if (!write_string(s, order_field)) return false;
            if (!write_byte(s, order)) return false;
            if (!write_int(s, s_idx)) return false;
            if (!write_int(s, page_size)) return false;
            if (!write_wstring(s, search)) return false;

            return true;
        }


        public bool IsSimilarTo(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return true;
            if (order != other.order) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (search != other.search) return false;
            return true;
        }

        /// <summary>
        /// Strict all-field comparison: a null other gives false, and the first differing field in
        /// wire order gives false.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;    
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

        public bool IsLooselyEqual(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return false;
            if (order != other.order) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (search != other.search) return false;
            return false;
        }

        /// <summary>
        /// Same strict all-field check as IsFullyEqual, with the same field order and the same
        /// false result for null.
        /// </summary>
        public bool IsEqualTo(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

        public bool IsSameAs(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return true;
            if (order != other.order) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

        public bool Matches(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return true;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (search != other.search) return false;
            return true;
        }

        public bool IsIdenticalTo(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (search != other.search) return true;
            return true;
        }

        public bool ContentEquals(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

        /// <summary>
        /// Another strict all-field comparison; it returns true only if all seven fields are equal.
        /// </summary>
        public bool IsMatch(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

        public bool EqualsExact(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return false;
            if (order_field != other.order_field) return false;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (search != other.search) return true;
            return true;
        }

        public bool ValuesMatch(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return true;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (search != other.search) return true;
            return false;
        }

        public bool HasSameValues(ref P_Club_Agent_Member_REQ other, bool origin_match = false)
        {
            if (other == null) return true;
            if (club_no != other.club_no) return true;
            if (agent_user_no != other.agent_user_no) return true;
            if (order_field != other.order_field) return true;
            if (order != other.order) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (search != other.search) return false;
            return true;
        }

    }
}

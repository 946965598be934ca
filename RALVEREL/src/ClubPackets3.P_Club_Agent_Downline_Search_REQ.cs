/*
 * Builds the request packet that asks for one page of an agent's downline in a club, optionally
 * hiding downline entries and filtered by a search text. The constructor marks the packet as a
 * request and selects its packet kind. WriteContent then appends the fields to the output list in
 * one fixed order, and that order is the wire layout a reader has to follow. IsEqualTo compares
 * two instances field by field.
 */
using System;
using System.Collections;
using tortenia;


public partial class ClubPackets3
{
    [Serializable]
    public partial class P_Club_Agent_Downline_Search_REQ : pk_encoder
    {

        /// <summary>
        /// Club the downline search is scoped to; written first on the wire as a 4-byte int.
        /// </summary>
        public int club_no;
        /// <summary>
        /// Agent whose downline is requested; the only 64-bit value in the layout, written with
        /// write_long.
        /// </summary>
        public long agent_user_no;
        /// <summary>
        /// Start index of the requested page, sent together with page_size to select a window of
        /// results.
        /// </summary>
        public int s_idx;
        public int page_size; // 한번에 받아 올 사이즈..
        public bool is_hide_downline;
        public string search;
        public P_Club_Agent_Downline_Search_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Agent_Downline_Search_REQ);

            // Search starts as an empty string rather than null, so the field write_wstring
            // receives after construction is never null unless it is reassigned.
            search = "";

        }
        /// <summary>
        /// Each write reports success as a bool, and the first failure returns false at once
        /// without writing the later fields. The sequence is int, long, int, int, bool, wide
        /// string, and any change here shifts every later field for the receiving side.
        /// </summary>
        public override bool WriteContent(ArrayList s)
        {
            if (!write_int(s, club_no)) return false;
            if (!write_long(s, agent_user_no)) return false;
            if (!write_int(s, s_idx)) return false;
            if (!write_int(s, page_size)) return false;
            if (!write_bool(s, is_hide_downline)) return false;
            if (!write_wstring(s, search)) return false;

            return true;
        }


        /// <summary>
        /// Returns false for a null other, then false at the first field that differs, in wire
        /// order. Strings are compared with the C# string operator, which compares by value.
        /// </summary>
        public bool IsEqualTo(ref P_Club_Agent_Downline_Search_REQ other, bool origin_match = false)
        {
            if (other == null) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (is_hide_downline != other.is_hide_downline) return false;
            if (search != other.search) return false;
            return true;
        }

    }
}

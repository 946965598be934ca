/*
 * Builds the request for one page of a club's career game history. Club number, game category,
 * start index and page size go out as four ints in this order, and ReadContent reads them back in
 * the same order.
 */
using System;
using System.Collections;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public class P_Career_Game_History_REQ : pk_encoder
    {
        public int search_club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;
        /// <summary>
        /// Marks the packet as a request and tags it with Career_Game_History_REQ through set.
        /// </summary>
        public P_Career_Game_History_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Career_Game_History_REQ);
        }
        
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, search_club_no))
                return false;
            // The enum is sent as its int value.
            if (!write_int(buffer, (int)game_ty))
                return false;
            if (!write_int(buffer, s_idx))
                return false;
            if (!write_int(buffer, page_size))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            if (!read_int(ref search_club_no, buffer, ref nIndex))
                return false;
            if (!read_int(ref game_ty, buffer, ref nIndex))
                return false;
            if (!read_int(ref s_idx, buffer, ref nIndex))
                return false;
            if (!read_int(ref page_size, buffer, ref nIndex))
                return false;
            // Succeeds only when the reads left nIndex at or before buffer.Length, so an index
            // exactly at the end still passes.
            if (buffer.Length >= nIndex)
                return true;
            else
                return false;
        }
    }
}

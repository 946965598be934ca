/*
 * Builds the career summary request for one club and game category, written and read as two ints
 * in the same order.
 */
using System;
using System.Collections;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public class P_Career_Main_REQ : pk_encoder
    {
        public int search_club_no;
        public GameCategory2 game_ty;
        /// <summary>
        /// Tags the packet as a request with Career_Main_REQ.
        /// </summary>
        public P_Career_Main_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Career_Main_REQ);
        }
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, search_club_no))
                return false;
            if (!write_int(buffer, (int)game_ty))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            if (!read_int(ref search_club_no, buffer, ref nIndex))
                return false;
            if (!read_int(ref game_ty, buffer, ref nIndex))
                return false;
            // Returns false only if the reads left nIndex beyond the end of buffer; trailing bytes
            // are allowed.
            if (buffer.Length >= nIndex)
                return true;
            else
                return false;
        }
    }
}

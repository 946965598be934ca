/*
 * Carries the career summary reply for a club and game category: an error code, the club and
 * category, total game and hand counts, then seven ushort statistics. WriteContent and ReadContent
 * walk the fields in the same fixed order, ints first and ushorts after, so adding or moving a
 * field means changing both methods alike. Each method stops at the first failed write or read and
 * returns false.
 */
using System;
using System.Collections;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public class P_Career_Main_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int search_club_no;
        public GameCategory2 game_ty;
        public int total_game_cnt;
        public int total_hand_cnt;
        /// <summary>
        /// The seven statistics below are ushorts, so each holds 0 to 65535 and is written and read
        /// with the ushort helpers rather than as ints.
        /// </summary>
        public ushort win_per;
        public ushort vpip_per;
        public ushort per_per;
        public ushort cbet_per;
        public ushort n3bet_per;
        public ushort wtsd_per;
        public ushort wssd_per;

        public override bool WriteContent(ArrayList buffer)
        {
            // The error code goes first as an int, and ReadContent relies on this position to fill
            // err_cd before the other fields.
            if (!write_int(buffer, (int)err_cd))
                return false;
            if (!write_int(buffer, search_club_no))
                return false;
            if (!write_int(buffer, (int)game_ty))
                return false;            
            if (!write_int(buffer, total_game_cnt))
                return false;
            if (!write_int(buffer, total_hand_cnt))
                return false;
            if (!write_ushort(buffer, win_per))
                return false;
            if (!write_ushort(buffer, vpip_per))
                return false;
            if (!write_ushort(buffer, per_per))
                return false;
            if (!write_ushort(buffer, cbet_per))
                return false;
            if (!write_ushort(buffer, n3bet_per))
                return false;
            if (!write_ushort(buffer, wtsd_per))
                return false;
            if (!write_ushort(buffer, wssd_per))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            if (!read_int(ref err_cd, buffer, ref nIndex))
                return false;
            if (!read_int(ref search_club_no, buffer, ref nIndex))
                return false;
            if (!read_int(ref game_ty, buffer, ref nIndex))
                return false;            
            if (!read_int(ref total_game_cnt, buffer, ref nIndex))
                return false;
            if (!read_int(ref total_hand_cnt, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref win_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref vpip_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref per_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref cbet_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref n3bet_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref wtsd_per, buffer, ref nIndex))
                return false;
            if (!read_ushort(ref wssd_per, buffer, ref nIndex))
                return false;
            // Passes when nIndex ends at or before buffer.Length, so bytes left after wssd_per do
            // not cause a failure.
            if (buffer.Length >= nIndex)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Tags the packet as a response with Career_Main_RES.
        /// </summary>
        public P_Career_Main_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Career_Main_RES);
        }

    }
}

/*
 * Carries the club select box reply: an error code followed by a list of clubs, written and read
 * in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public class P_Career_Select_Box_Club_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public List<ClubPackets.P_Select_Box_Club> datas;
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
                return false;
            // ReadContent expects the list right after the error code, so these two steps must
            // keep this order.
            if (!write_list(buffer, datas))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            if (!read_int(ref err_cd, buffer, ref nIndex))
                return false;
            if (!read_list(ref datas, buffer, ref nIndex))
                return false;
            if (buffer.Length >= nIndex)
                return true;
            else
                return false;
        }
        public P_Career_Select_Box_Club_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Career_Select_Box_Club_RES);
            // Starts with an empty list so datas is already a list before ReadContent fills it.
            datas = new List<ClubPackets.P_Select_Box_Club>();
        }
    }
}

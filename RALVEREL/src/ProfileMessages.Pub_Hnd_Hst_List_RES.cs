/*
 * Decodes the public hand history list reply. It reads an error code, the itm_only flag, the start
 * index, page size and total count, then the list of games, in that order.
 */
using System.Collections.Generic;
using tortenia;

public partial class ProfileMessages
{
    public partial class P_Pub_Hnd_Hst_List_RES : pk_encoder
    {
        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            if (!read_int(ref err_cd, buffer, ref nIndex))
                return false;
            if (!read_bool(ref itm_only, buffer, ref nIndex))
                return false;
            if (!read_int(ref s_idx, buffer, ref nIndex))
                return false;
            if (!read_int(ref page_size, buffer, ref nIndex))
                return false;
            if (!read_int(ref total_cnt, buffer, ref nIndex))
                return false;
            if (!read_list(ref datas, buffer, ref nIndex))
                return false;
            // Fails only when nIndex has moved past buffer.Length.
            if (buffer.Length >= nIndex)
                return true;
            else
                return false;
        }

        public P_Pub_Hnd_Hst_List_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Pub_Hnd_Hst_List_RES);
            // The list begins empty, so datas is already a list before ReadContent runs.
            datas = new List<ClubPackets.P_Pub_Hnd_Hst_Game>();
        }
    }
}

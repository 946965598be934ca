/*
 * Builds the reply to the union-create request. WriteContent appends the error code (cast to int),
 * the club number and the name in that order, and stops at the first write that fails. The
 * constructor marks the packet as a response and gives its name an empty starting value.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    [System.Serializable]
    public partial class P_Club_Union_Create_RES : pk_encoder
    {
        public ErrorCode2          err_cd;
        public int                club_no;
        public string            uinon_name;

        public override bool WriteContent(System.Collections.ArrayList ss)
        {
            if( true != write_int(ss, (int)err_cd) )
                return false;
            if( true != write_int(ss, club_no) )
                return false;
            if( true != write_wstring(ss, uinon_name) )
                return false;

            return true;
        }

        public P_Club_Union_Create_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Union_Create_RES);
            uinon_name = "";
        }
    }
}

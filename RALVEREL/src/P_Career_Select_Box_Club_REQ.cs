/*
 * Builds the request for the club select box. It carries no fields, so WriteContent and
 * ReadContent add or consume nothing and both return true.
 */
using System;
using System.Collections;
using tortenia;

public partial class ProfileMessages
{
    [Serializable]
    public class P_Career_Select_Box_Club_REQ : pk_encoder
    {
        public P_Career_Select_Box_Club_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Career_Select_Box_Club_REQ);
        }

        public override bool ReadContent(byte[] buffer, ref int nIndex)
        {
            return true;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            return true;
        }
    }
}

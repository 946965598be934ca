/*
 * Holds err_cd, email, tdollar_amount and tdollar for a response packet; the constructor tags the
 * packet kind as a response and sets its id.
 */
using UnityEngine;

public partial class LiveTourPackets
{
    [System.Serializable]
    public partial class P_Live_Tour_Redeem_Amazon_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public string email = "";
        public long tdollar_amount = 0;
        public long tdollar = 0;

        public P_Live_Tour_Redeem_Amazon_RES () {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set( Live_Tour_Redeem_Amazon_RES );

            email = "";
        }
    }
}

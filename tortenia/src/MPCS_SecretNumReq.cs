namespace tortenia
{
    /// <summary>
    /// 0xFF00/1, client to server: asks for the secret numbers. No content.
    /// </summary>
    public class MPCS_SecretNumReq : pk_encoder
    {
        public MPCS_SecretNumReq()
        {
            set(packet.HSD_PK_SYSTEM, packet.HSD_PK_REQ_SECRET_NUM);
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            return true;
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            return true;
        }
    }
}

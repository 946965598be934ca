namespace tortenia
{
    /// <summary>
    /// 0xFF00/3, client to server: both scramble states are set. No content.
    /// </summary>
    public class MPCS_SecretCLRPT : pk_encoder
    {
        public MPCS_SecretCLRPT()
        {
            set(packet.HSD_PK_SYSTEM, packet.HSD_PK_RPT_CL_SECRET);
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

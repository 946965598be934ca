namespace tortenia
{
    /// <summary>
    /// 0xFF00/2, server to client: eight secret numbers. The client's receive state is words
    /// 0, 1, 2 and 7 and its send state words 3 to 6; the server uses them the other way round.
    /// </summary>
    public class MPSC_SecretNumRes : pk_encoder
    {
        public uint[] dwSecretNum = new uint[8];

        public MPSC_SecretNumRes()
        {
            set(packet.HSD_PK_SYSTEM, packet.HSD_PK_RES_SECRET_NUM);
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            for (int i = 0; i < dwSecretNum.Length; ++i)
            {
                if (!read_uint(ref dwSecretNum[i], buff, ref index))
                    return false;
            }
            return true;
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            foreach (uint num in dwSecretNum)
            {
                if (!write_uint(buffer, num))
                    return false;
            }
            return true;
        }
    }
}

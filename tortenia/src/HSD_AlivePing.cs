/*
 * Empty alive-ping packet: the constructor stamps the system type and ping code, and both content
 * methods read and write nothing and report success.
 */
namespace tortenia
{
    /// <summary>
    /// 0xFF00/0, both ways: alive ping. No content.
    /// </summary>
    public class HSD_AlivePing : pk_encoder
    {
        public HSD_AlivePing()
        {
            set(packet.HSD_PK_SYSTEM, packet.HSD_PK_ALIVE_PING);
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

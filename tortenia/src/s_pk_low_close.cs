/*
 * Relay-close packet carrying one key: the constructor stamps the relay type and close code, and
 * reading and writing move only _key as a long, returning whether that succeeded.
 */
namespace tortenia
{
    /// <summary>
    /// 0xFF01/3, both ways: close the relay session of _key.
    /// </summary>
    public class s_pk_low_close : pk_encoder
    {
        public long _key;

        public s_pk_low_close(long key_ = 0)
        {
            set(packet.HSD_PK_RELAY, packet.HSD_PK_RELAY_CLOSE);
            _key = key_;
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            return read_long(ref _key, buff, ref index);
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            return write_long(buffer, _key);
        }
    }
}

namespace tortenia
{
    /// <summary>
    /// 0xFF01/2, server to client: the relay session of _key is open; the client relays its
    /// packets with _remote_key.
    /// </summary>
    public class s_pk_low_connect_res : pk_encoder
    {
        public long _key;
        public long _remote_key;

        public s_pk_low_connect_res(long key_ = 0, long remote_key_ = 0)
        {
            set(packet.HSD_PK_RELAY, packet.HSD_PK_RELAY_CONNECT_RES);
            _key = key_;
            _remote_key = remote_key_;
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            if (!read_long(ref _key, buff, ref index))
                return false;
            return read_long(ref _remote_key, buff, ref index);
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!write_long(buffer, _key))
                return false;
            return write_long(buffer, _remote_key);
        }
    }
}

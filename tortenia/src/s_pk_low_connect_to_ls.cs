namespace tortenia
{
    /// <summary>
    /// 0xFF01/0, client to server: open a relay session to the game server at _server_address
    /// (see _e_key_type.make_key) for the client's session key _key.
    /// </summary>
    public class s_pk_low_connect_to_ls : pk_encoder
    {
        public long _key;
        public long _server_address;
        public long _gc_idx;

        public s_pk_low_connect_to_ls(long key_ = 0, long server_address_ = 0, long gc_idx_ = 0)
        {
            set(packet.HSD_PK_RELAY, packet.HSD_PK_RELAY_CONNECT_TO_LS);
            _key = key_;
            _server_address = server_address_;
            _gc_idx = gc_idx_;
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            if (!read_long(ref _key, buff, ref index))
                return false;
            if (!read_long(ref _server_address, buff, ref index))
                return false;
            return read_long(ref _gc_idx, buff, ref index);
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!write_long(buffer, _key))
                return false;
            if (!write_long(buffer, _server_address))
                return false;
            return write_long(buffer, _gc_idx);
        }
    }
}

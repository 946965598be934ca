namespace tortenia
{
    /// <summary>
    /// 0xFF00/5, client to server: the app went to the background (true) or came back (false).
    /// </summary>
    public class HSD_APP_BACKGROUND_REQ : pk_encoder
    {
        public bool _is_background;

        public HSD_APP_BACKGROUND_REQ(bool is_background_ = false)
        {
            set(packet.HSD_PK_SYSTEM, packet.HSD_PK_APP_BACKGROUND_REQ);
            _is_background = is_background_;
        }

        public override bool ReadContent(byte[] buff, ref int index)
        {
            return read_bool(ref _is_background, buff, ref index);
        }

        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            return write_bool(buffer, _is_background);
        }
    }
}

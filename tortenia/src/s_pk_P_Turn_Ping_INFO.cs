namespace tortenia
{
    /// <summary>
    /// 11/1141, relayed to a game server while the player's turn is pending. No content.
    /// </summary>
    public class s_pk_P_Turn_Ping_INFO : pk_encoder
    {
        public s_pk_P_Turn_Ping_INFO()
        {
            set(packet.HSD_PK_CONN, packet.HSD_PK_Turn_Ping_INFO);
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

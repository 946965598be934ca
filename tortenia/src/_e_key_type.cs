using System.Net;

namespace tortenia
{
    public static class _e_key_type
    {
        /// <summary>
        /// A game server's address as one key: the IPv4 address in the high 32 bits and the port
        /// in the low 32. A host that is not an IPv4 address gives 0 in the high half.
        /// </summary>
        public static long make_key(string ip_, int port_)
        {
            long ip = 0;
            IPAddress addr;
            if (IPAddress.TryParse(ip_, out addr) && 4 == addr.GetAddressBytes().Length)
            {
                byte[] b = addr.GetAddressBytes();
                ip = ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
            }
            return (ip << 32) | (uint)port_;
        }
    }
}

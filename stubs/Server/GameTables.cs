// Stand-in for the game's servers: the ring tables they keep, made by a club's host and played on the game server.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Server
{
    public partial class World
    {
        public List<GameTable> tables = new List<GameTable>();
        public long next_table_no = 1;

        // Tables disbanded while windows had them open, until those leave (GameServer.Close answers their leave).
        [JsonIgnore]
        public List<GameTable> disbanded = new List<GameTable>();

        public GameTable Table(long table_no_)
        {
            lock (this)
            {
                return tables.Find(t => t.table_no == table_no_);
            }
        }
    }

    /// <summary>
    /// A ring table: its number, its club, the game server that plays it, and the options its host set, in the game's own struct.
    /// </summary>
    public partial class GameTable
    {
        public long table_no;
        public long club_no;
        public int gs_no = 1;
        public ClubPackets._s_club_ringgame_option option = new ClubPackets._s_club_ringgame_option();
    }
}

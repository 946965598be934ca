// Stand-in for the game's servers: the clubs they keep, with their members and applicants.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Server
{
    public partial class World
    {
        public List<Club> clubs = new List<Club>();
        public int next_club_no = 1;

        public Club Club(int club_no_)
        {
            lock (this)
            {
                return clubs.Find(c => c.club_no == club_no_);
            }
        }

        /// <summary>
        /// The clubs user_no_ belongs to, in the order they were made.
        /// </summary>
        public List<Club> ClubsOf(long user_no_)
        {
            lock (this)
            {
                return clubs.FindAll(c => null != c.Member(user_no_));
            }
        }
    }

    /// <summary>
    /// A club: what its owner set, its members with their roles and chips, and who asked to join.
    /// </summary>
    public partial class Club
    {
        public int club_no;
        public string club_id = "";
        public string name = "";
        public string img = "";
        public string cover_img = "";
        public string notice = "";
        public string country_code = "US";
        public CurrencyCode currency = CurrencyCode.none;
        public bool auto_approve;
        public long created_ms;
        public List<ClubMember> members = new List<ClubMember>();
        public List<ClubApplicant> applicants = new List<ClubApplicant>();

        public ClubMember Member(long user_no_)
        {
            return members.Find(m => m.user_no == user_no_);
        }

        [JsonIgnore]
        public ClubMember Master => members.Find(m => ClubPermissions.IsMaster(m.role));
    }

    public partial class ClubMember
    {
        public long user_no;
        public string role = ClubPermissions.RoleCodes.Player;
        public long chip;
        public long joined_ms;
        // What the club's managers note of the member, and a chat ban (until chat_block_until, Unix seconds; 0 for ever).
        public string alias = "";
        public string note = "";
        public bool chat_block;
        public long chat_block_until;
        // The menus (p1-p11) the master turned off for this manager.
        public List<string> menus_off = new List<string>();
    }

    public class ClubApplicant
    {
        public long user_no;
        public string memo = "";
        public string referrer_user_id = "";
        public long applied_ms;
    }
}

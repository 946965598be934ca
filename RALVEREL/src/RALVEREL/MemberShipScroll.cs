using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The membership panel's list of tiers; each MemberShipItem shows one MemberShipData.
    /// </summary>
    public class MemberShipScroll : MonoBehaviour
    {
        /// <summary>
        /// One membership tier of a club: level, price in diamonds, member limit and days.
        /// </summary>
        public class MemberShipData
        {
            public int clubNo;
            public int level;
            public int price;
            public int memberLimit;
            public int day;
        }
    }
}

using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Bottom button bar of a club view; it acts for the club last set.
    /// </summary>
    public class UIBottomBtn : MonoBehaviour
    {
        public int ClubNo { get; private set; }

        public void SetClubNo(int clubNo)
        {
            ClubNo = clubNo;
        }
    }
}

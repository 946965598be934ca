/*
 * Holds Inspector-set references to the objects arranged around one seat: dealer mark, pots,
 * player seat, tooltip, and straddle bubble and label.
 */
using UnityEngine;

namespace RALVEREL
{
    public class SeatOriginSetting : MonoBehaviour
    {
        [SerializeField]
        public GameObject DealerMark;
        [SerializeField]
        public GameObject BettingPot; 
        [SerializeField]
        public GameObject PlayerSeat; 
        [SerializeField]
        public GameObject GainPot;    
        [SerializeField]
        public GameObject ToolTip;  
        [SerializeField]
        public GameObject StraddleBubble;   
        [SerializeField]
        public GameObject StraddleLabel;
    }
}

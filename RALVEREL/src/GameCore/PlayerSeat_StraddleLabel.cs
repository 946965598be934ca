/*
 * Shows or hides a seat's straddle label. Refresh toggles the whole label from the seat's straddle
 * flag, and SetRelativePos picks which of two child objects, left or right, is visible.
 */
using UnityEngine;

namespace RALVEREL
{
    public class PlayerSeat_StraddleLabel : UIMonoBehaviour
    {
        [SerializeField] private GameObject _leftObj;
        [SerializeField] private GameObject _rightObj;

        public void SetRelativePos(HorizontalSide direction)
        {
            // Any other HorizontalSide value matches no case, so both children keep their current
            // state.
            switch (direction)
            {
                case HorizontalSide.Left:
                    _leftObj.SetActive(true);
                    _rightObj.SetActive(false);
                    break;
                case HorizontalSide.Right:
                    _leftObj.SetActive(false);
                    _rightObj.SetActive(true);
                    break;
            }
        }

        public void Refresh(SeatInfo data)
        {
            SetActive(data?.IsStraddle ?? false);
        }
    }
}

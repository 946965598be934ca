/*
 * A popup for the club template lock type. Showing it only resets its RectTransform offsets and
 * always reports success without calling the base show. Closing defers entirely to the base.
 */
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Create_Templete_Lock_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.ClubCreateTempleteLock;

        public override bool ShowPopup()
        {		
            var rect = transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            return true;
        }

        public override void ClosePopup(bool isLater = false)
        {
            base.ClosePopup(isLater);
        }        
    }
}

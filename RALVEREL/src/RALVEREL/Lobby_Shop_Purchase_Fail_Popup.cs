/*
 * Popup for PopupType2.Diamond_Purchase_Fail that resets its RectTransform offsets when shown and
 * closes through ClosePopup(false) when its close action fires.
 */
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Shop_Purchase_Fail_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType
        {
            get { return PopupType2.Diamond_Purchase_Fail; }
        }

        public override bool ShowPopup()
        {
            RectTransform rect = transform.GetComponent<RectTransform>();
            // Without a RectTransform the reset is skipped, but the popup still shows.
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }
            return true;
        }

        public override void OnClickClose()
        {
            ClosePopup(false);
        }

    }

}

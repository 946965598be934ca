/*
 * A bottom popup for club time-zone info. ShowPopup runs the base show, resets the offsets of the
 * popup's own RectTransform through ResetOffsets, and returns true whatever the base returned.
 */
using Loxodon.Framework.Binding;
using UnityEngine.UI;
using UnityEngine;
using MPUIKIT;

namespace RALVEREL
{
    public class LobbyTimeZoneInfoPopup : BottomPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.ClubTimeZoneInfo;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            var contentTr = transform.GetComponent<RectTransform>();

            if (contentTr != null)
            {
                UiTextHelpers.ResetOffsets(contentTr);
            }

            return true;
        }
    }
}

/*
 * Center popup that shows the in-game swipe guide, with a toggle that stores a one-time opt-out
 * under PrefsKey when the popup closes.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SwipeGuidePopup : CenterPopupMonoBehaviour
    {
        public const string PrefsKey = "SwipeGuide";
        
        public override PopupType2 PopupType => PopupType2.InGameSwipeGuide;

        [SerializeField]
        private Toggle _dontShowToggle;

        /// <summary>
        /// Turning the toggle on closes the popup at once; turning it off does nothing.
        /// </summary>
        public void OnToggleChange(bool b)
        {
            if (b)
            {
                OnClickClose();
            }
        }

        public override void ClosePopup(bool force = false)
        {
            base.ClosePopup(force);

            // The flag is written after base.ClosePopup and only when the toggle is on; closing
            // with the toggle off leaves any stored value untouched.
            if (_dontShowToggle.isOn)
            {
                PrefsStore.SetInt(PrefsKey, 1);
            }
        }
    }
}

/*
 * Base for hand-history player rows: fills the avatar, nickname and a single seat-position badge
 * held in a serialized holder, and gives subclasses a helper that matches a parent's height to a
 * child.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class InGameHandHistoryPlayerItem : InGameHandHistoryItem
    {
        #region Variable
        [SerializeField] protected InGameHandHistoryHolder _holder;
        #endregion

        /// <summary>
        /// Copies the target's RectTransform height to its parent and keeps the parent's width,
        /// e.g. a 300×80 parent around a 120-high child becomes 300×120; the target needs a parent
        /// with a RectTransform.
        /// </summary>
        protected void SyncParentHeight(GameObject target) {
            var size = target.GetComponent<RectTransform>().sizeDelta;
            var parentSize = target.transform.parent.GetComponent<RectTransform>().sizeDelta;
            parentSize.y = size.y;
            target.transform.parent.GetComponent<RectTransform>().sizeDelta = parentSize;
        }

        #region Public Function
        public void ShowInfo(PokerPackets.P_AVATAR avatar, TicketTier tier, string nickname, InGameHandHistoryScroll.SeatPositionBadge position, string positionText) {
            // The avatar widget is optional; the nickname text below is always set, through the
            // ellipsizing helper with "..." as the suffix.
            if (UnityExtensions.IsValid(_holder._avatarUi)) {
                _holder._avatarUi.SetProfileImage(new ProfileImage(avatar, tier));
                _holder._avatarUi.SetNickName(nickname);
            }

            UiTextHelpers.SetEllipsizedText(_holder._nickname_text, nickname, "...");

            // Each slot index is compared with the badge enum value: only the matching slot is
            // shown with positionText, the rest are hidden and cleared; e.g. a badge whose value
            // is 2 shows slot 2, and a value past the array's end hides every slot.
            for (var i = 0; i < _holder._position_text.Length; i++) {
                if (position == (InGameHandHistoryScroll.SeatPositionBadge)i) {
                    _holder._position_text[i].transform.parent.gameObject.SetActive(true);
                    _holder._position_text[i].text = positionText;
                }
                else {
                    _holder._position_text[i].transform.parent.gameObject.SetActive(false);
                    _holder._position_text[i].text = string.Empty;
                }
            }
        }
        #endregion
    }
}

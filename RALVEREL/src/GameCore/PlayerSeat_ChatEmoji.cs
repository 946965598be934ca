/*
 * Shows a player's chat text bubble or emoji image next to their seat and hides it again after a
 * delay. UpdateDisplay places the view under a seat transform and, on desktop clients, picks which
 * text bubble (center, left or right) to use from the seat's display position and the player
 * count. The display methods stop any running coroutine, show the text or image child, and start a
 * HideFloatEmoji timer that ends in Hide. The _showRit flag, set by DisplayRITMsg and LockDisplay,
 * makes ordinary chat calls return at once until Hide or OnDisable clears it.
 */
using System.Collections;
using UnityEngine;
using static PokerMessages;

namespace RALVEREL
{
    public class PlayerSeat_ChatEmoji : PlayerSeatViewBase
    {
        /// <summary>
        /// The integer values (center 0, left 1, right 2) index _chat_script, so the bubbles must
        /// be assigned in this order.
        /// </summary>
        public enum SeatSide
        {
            center,
            left,
            right
        }

        /// <summary>
        /// One text bubble per SeatSide, indexed by the enum value through GetChatViewScript.
        /// </summary>
        [SerializeField]
        private PlayerSeat_ChatEmoji_Text[] _chat_script;
        /// <summary>
        /// A single image view shared by every message kind other than chat_bubble.
        /// </summary>
        [SerializeField]
        private PlayerSeat_ChatEmoji_Image _image_script;

        /// <summary>
        /// Starts as center (0) until SetDirectionType sets it.
        /// </summary>
        SeatSide _direct_type;
        /// <summary>
        /// While true, SeatInDisplay, Display and DisplayAIIMsg do nothing; DisplayRITMsg ignores
        /// it.
        /// </summary>
        bool _showRit;
        public int DisplayIndex { get; set; }

        /// <summary>
        /// Resets scale and local position so the view sits exactly on the new parent. On
        /// non-desktop clients the side is left as it was, and player counts outside 2 to 9 fall
        /// through to center.
        /// </summary>
        public void UpdateDisplay(Transform parent, int displayIndex, int pcount)
        {
            base.transform.SetParent(parent);
            base.transform.localScale = Vector3.one;
            base.transform.localPosition = Vector3.zero;
            DisplayIndex = displayIndex;

            if (AppEnvironment.IsDesktopGameClient())
            {
                // Example: pcount 3 with DisplayIndex 2 gives right, while pcount 9 with
                // DisplayIndex 3 matches no branch and stays center.
                SeatSide dType = SeatSide.center;

                switch (pcount)
                {
                    case 2:
                        {
                            if (1 == DisplayIndex)
                            { dType = SeatSide.left; }
                        }
                        break;
                    case 3:
                        {
                            if (0 == DisplayIndex)
                            { dType = SeatSide.left; }
                            else if (2 == DisplayIndex)
                            { dType = SeatSide.right; }
                        }
                        break;
                    case 4:
                        {
                            if (3 == DisplayIndex)
                            { dType = SeatSide.left; }
                        }
                        break;
                    case 5:
                        {
                            if (0 == DisplayIndex)
                            { dType = SeatSide.left; }
                            else if (4 == DisplayIndex)
                            { dType = SeatSide.right; }
                        }
                        break;
                    case 6:
                        {
                            if (5 == DisplayIndex)
                            { dType = SeatSide.left; }
                        }
                        break;
                    case 7:
                        {
                            if (5 == DisplayIndex)
                            { dType = SeatSide.right; }
                            else if (6 == DisplayIndex)
                            { dType = SeatSide.right; }
                        }
                        break;
                    case 8:
                        {
                            if (6 == DisplayIndex)
                            { dType = SeatSide.right; }
                            else if (7 == DisplayIndex)
                            { dType = SeatSide.right; }
                        }
                        break;
                    case 9:
                        {
                            if (0 == DisplayIndex)
                            {
                                dType = SeatSide.right;
                            }
                            else if (6 == DisplayIndex)
                            { dType = SeatSide.right; }
                            else if (7 == DisplayIndex)
                            { dType = SeatSide.right; }
                            else if (8 == DisplayIndex)
                            { dType = SeatSide.right; }
                        }
                        break;
                }
                // SetDirectionType also deactivates every bubble, so a bubble shown before
                // repositioning disappears while the image child stays as it was.
                SetDirectionType(dType);
            }
        }

        /// <summary>
        /// Also called at the end of each HideFloatEmoji timer. Clearing _showRit here is what
        /// releases a lock set by DisplayRITMsg or LockDisplay.
        /// </summary>
        public void Hide()
        {
            _showRit = false;
            foreach (var eis in _chat_script)
            {
                if (UnityExtensions.IsValid(eis))
                {
                    eis.SetActive(false);
                }
            }

            if (UnityExtensions.IsValid(_image_script))
            {
                _image_script.SetActive(false);
            }

            StopAllCoroutines();
        }

        private sbyte _seat = 0;
        /// <summary>
        /// The setter and SetSeat both just write _seat.
        /// </summary>
        public sbyte Seat
        {
            get
            {
                return _seat;
            }

            set
            {
                _seat = value;
            }
        }

        public void SetSeat(sbyte seat)
        {
            _seat = seat;
        }

        /// <summary>
        /// Throws if _chat_script has fewer entries than the current side's index.
        /// </summary>
        PlayerSeat_ChatEmoji_Text GetChatViewScript()
        {
            return _chat_script[(int)_direct_type];
        }

        /// <summary>
        /// Hides everything like Hide, but leaves _showRit true so later ordinary chat is ignored
        /// until Hide or OnDisable.
        /// </summary>
        public void LockDisplay()
        {
            _showRit = true;
            foreach (var eis in _chat_script)
            {
                if (UnityExtensions.IsValid(eis))
                {
                    eis.SetActive(false);
                }
            }

            if (UnityExtensions.IsValid(_image_script))
            {
                _image_script.SetActive(false);
            }

            StopAllCoroutines();
        }

        public void SetDirectionType(SeatSide displayType)
        {
            for (int i = 0; i < _chat_script.Length; i++)
            {
                _chat_script[i].SetActive(false);
            }
            _direct_type = displayType;
        }

        /// <summary>
        /// Unlike Display, this does not deactivate the other child. A bubble can therefore appear
        /// beside a still-visible image until the 4.5 second timer hides both.
        /// </summary>
        public void SeatInDisplay(P_Chat_Data data)
        {
            if (_showRit) { return; }

            // Cancelling the previous timer gives the new message its full display time instead of
            // being cut short.
            StopAllCoroutines();

            if (ChatItemKind.chat_bubble == data.type)
            {
                var seat = GetChatViewScript();
                if (UnityExtensions.IsValid(seat))
                {
                    seat.SetActive(true);
                    seat.ShowInfo(data.msg, false, 0);
                }
            }
            else if (UnityExtensions.IsValid(_image_script))
            {
                _image_script.SetActive(true);
                _image_script.ShowInfo(data.msg);
            }

            StartCoroutine(HideFloatEmoji(4.5f));
        }

        /// <summary>
        /// Shows exactly one child: a bubble hides the image, and any other kind hides the bubble
        /// and shows the image.
        /// </summary>
        public void Display(ChatItemKind type, string msg)
        {
            if (_showRit) { return; }

            StopAllCoroutines();
            var seat = GetChatViewScript();
            if (ChatItemKind.chat_bubble == type)
            {
                if (UnityExtensions.IsValid(_image_script))
                {
                    _image_script.SetActive(false);
                }

                if (UnityExtensions.IsValid(seat))
                {
                    seat.SetActive(true);
                    seat.ShowInfo(msg, false, 0);
                }
            }
            else
            {
                if (UnityExtensions.IsValid(seat))
                {
                    seat.SetActive(false);
                }

                if (UnityExtensions.IsValid(_image_script))
                {
                    _image_script.SetActive(true);
                    _image_script.ShowInfo(msg);
                }
            }

            StartCoroutine(HideFloatEmoji(4.5f));
        }

        /// <summary>
        /// Waits the given seconds, then calls Hide. The next show call stops this timer before it
        /// fires.
        /// </summary>
        IEnumerator HideFloatEmoji(float time)
        {
            yield return new WaitForSeconds(time);
            Hide();
        }

        /// <summary>
        /// Always uses the text bubble and passes ai_random_type as the third ShowInfo argument.
        /// The timer is shorter, at 3 seconds.
        /// </summary>
        public void DisplayAIIMsg(string msg, int ai_random_type)
        {
            if (_showRit) { return; }

            StopAllCoroutines();
            if (UnityExtensions.IsValid(_image_script))
            {
                _image_script.SetActive(false);
            }

            var seat = GetChatViewScript();
            if (UnityExtensions.IsValid(seat))
            {
                seat.SetActive(true);
                seat.ShowInfo(msg, false, ai_random_type);
            }

            StartCoroutine(HideFloatEmoji(3f));
        }

        /// <summary>
        /// Clears the lock so a re-enabled seat accepts chat again. Any child still active stays
        /// visible, because its hide timer no longer runs.
        /// </summary>
        private void OnDisable()
        {
            _showRit = false;
            StopAllCoroutines();
        }

        /// <summary>
        /// Shows both bubble and image, passing true as the second ShowInfo argument. No timer is
        /// started, so this stays until Hide, LockDisplay or OnDisable.
        /// </summary>
        public void DisplayRITMsg(string ritMsg, string ritEmoji)
        {
            StopAllCoroutines();
            _showRit = true;
            var seat = GetChatViewScript();
            if (UnityExtensions.IsValid(seat))
            {
                seat.SetActive(true);
                seat.ShowInfo(ritMsg, true, 0);
            }

            if (UnityExtensions.IsValid(_image_script))
            {
                _image_script.SetActive(true);
                _image_script.ShowInfo(ritEmoji);
            }
        }
    }
}

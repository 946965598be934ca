/*
 * Drives a seat's bubble that shows one of two panels, straddle or all-in, each with an image and
 * a text. ShowBubble and the two Refresh methods switch exactly one panel on and fill its text
 * through NumberFormatting.FormatStackLabel. For all-in, they hide the text when the bet is not
 * above a threshold. The visibility methods open or close the whole bubble depending on a flag or
 * on whether the straddle panel is already active, and the close button wired in Start calls
 * HideBubble(true). The rotation methods set both images' local rotation from the seat's side.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PlayerSeat_StraddleBubble : UIMonoBehaviour
    {
        [SerializeField]
        private Button _button;
        [SerializeField] [Space(10f)]
        private GameObject _straddleGo;
        [SerializeField]
        private Image _straddleImage;
        [SerializeField]
        private Text _straddleText;

        [SerializeField] [Space(10f)]
        private GameObject _allinGo;
        [SerializeField]
        private Image _allinImage;
        [SerializeField]
        private Text _allinText;

        /// <summary>
        /// Opens the bubble through ApplyActiveState(true) when blind is true or the straddle panel
        /// is already active; with false and the straddle panel inactive it does nothing.
        /// SetStraddleBubbleVisible is identical.
        /// </summary>
        public void ShowStraddleBubble(bool blind)
        {
            if (blind || this._straddleGo.activeSelf)
            {
                this.ApplyActiveState(true);
            }
        }
        /// <summary>
        /// Activates the bubble first, then picks the panel: straddle returns right after filling
        /// its text, and any other kind shows the all-in panel.
        /// </summary>
        public void ShowBubble(StraddleOption kind, long currUserBet, int bubbleSeatId, long bubbleShowTime)
        {
            this.SetActive(true);
            if (kind == StraddleOption.straddle)
            {
                this._allinGo.SetActive(false);
                this._straddleGo.SetActive(true);
                this._straddleText.text = NumberFormatting.FormatStackLabel(false, bubbleSeatId, bubbleShowTime, currUserBet, _straddleText, true, BlindMode.Auto);
                return;
            }
            this._allinGo.SetActive(true);
            this._straddleGo.SetActive(false);
            // All-in text is shown only for a positive bet; 0 or below clears and hides it.
            if (currUserBet > 0)
            {
                this._allinText.text = NumberFormatting.FormatStackLabel(false, bubbleSeatId, bubbleShowTime, currUserBet, _straddleText, true, BlindMode.Auto);
                this._allinText.gameObject.SetActive(true);
            }
            else
            {
                this._allinText.text = System.String.Empty;
                this._allinText.gameObject.SetActive(false);
            }
        }
        private void OnCloseClicked()
        {
            this.HideBubble(true);
        }
        /// <summary>
        /// Same condition as ShowStraddleBubble but opens through SetActive(true) instead of
        /// ApplyActiveState; SetAllInBubbleVisible is identical to this method.
        /// </summary>
        public void SetStraddleVisibleIfActive(bool blind)
        {
            if (blind || this._straddleGo.activeSelf)
            {
                this.SetActive(true);
            }
        }
        /// <summary>
        /// Fixed angles per side: Left takes the first Y value, any other side the second.
        /// ApplySeatRotationB to E follow the same pattern with other angles.
        /// </summary>
        public void ApplySeatRotationA(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(1950, side == HorizontalSide.Left ? 0 : 159, 1889);
            this._allinImage.transform.localRotation = Quaternion.Euler(1066, side == HorizontalSide.Left ? 1 : -112, 1206);
        }
        public void SetAllInBubbleVisible(bool blind)
        {
            if (blind || this._straddleGo.activeSelf)
            {
                this.SetActive(true);
            }
        }
        public void ApplySeatRotationB(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(1687, side == HorizontalSide.Left ? 0 : -78, 1424);
            this._allinImage.transform.localRotation = Quaternion.Euler(1055, side == HorizontalSide.Left ? 0 : 173, 320);
        }
        public void ApplySeatRotationC(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(1371, side == HorizontalSide.Left ? 1 : 52, 719);
            this._allinImage.transform.localRotation = Quaternion.Euler(850, side == HorizontalSide.Left ? 0 : 62, 209);
        }
        /// <summary>
        /// Closes when isOpen is true or the straddle panel is active, so HideBubble(false) leaves
        /// an all-in bubble open.
        /// </summary>
        public void HideBubble(bool isOpen)
        {
            if (isOpen || this._straddleGo.activeSelf)
            {
                this.SetActive(false);
            }
        }
        public void ApplySeatRotationD(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(1386, side == HorizontalSide.Left ? 0 : 15, 1180);
            this._allinImage.transform.localRotation = Quaternion.Euler(140, side == HorizontalSide.Left ? 0 : -34, 472);
        }
        public void ApplySeatRotationE(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(1930, side == HorizontalSide.Left ? 0 : -151, 1179);
            this._allinImage.transform.localRotation = Quaternion.Euler(1241, side == HorizontalSide.Left ? 0 : -16, 1737);
        }
        /// <summary>
        /// Calls ApplyActiveState(false) before swapping panels and formats with BlindMode.Auto,
        /// passing false as the first formatting argument for straddle and true for all-in.
        /// </summary>
        public void RefreshBubbleAuto(StraddleOption kind, long bb_bet, int bb_seat, long currUserBet)
        {
            ApplyActiveState(false);
            if (kind == StraddleOption.straddle)
            {
                this._allinGo.SetActive(false);
                this._straddleGo.SetActive(true);
                this._straddleText.text = NumberFormatting.FormatStackLabel(false, bb_seat, currUserBet, bb_bet, _straddleText, false, BlindMode.Auto);
                return;
            }
            this._allinGo.SetActive(true);
            this._straddleGo.SetActive(false);
            // The threshold here is bb_bet > 1, but > 0 in RefreshBubbleChips: with bb_bet = 1
            // this method hides the all-in text while the Chips version shows it.
            if (bb_bet > 1)
            {
                this._allinText.text = NumberFormatting.FormatStackLabel(true, bb_seat, currUserBet, bb_bet, _straddleText, false, BlindMode.Auto);
                this._allinText.gameObject.SetActive(true);
            }
            else
            {
                this._allinText.text = System.String.Empty;
                this._allinText.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Y rotation is 0 for Left and 180 otherwise, mirroring both images horizontally for seats
        /// on the other side.
        /// </summary>
        public void SetRelativePos(HorizontalSide side)
        {
            this._straddleImage.transform.localRotation = Quaternion.Euler(0f, side == HorizontalSide.Left ? 0 : 180, 0f);
            this._allinImage.transform.localRotation = Quaternion.Euler(0f, side == HorizontalSide.Left ? 0 : 180, 0f);
        }
        public void SetStraddleBubbleVisible(bool blind)
        {
            if (blind || this._straddleGo.activeSelf)
            {
                this.ApplyActiveState(true);
            }
        }
        /// <summary>
        /// The close button is wired once here; clicking it calls HideBubble(true), which hides the
        /// bubble whatever panel is showing.
        /// </summary>
        private void Start()
        {
            this._button.onClick.AddListener(OnCloseClicked);
        }
        /// <summary>
        /// Same as RefreshBubbleAuto but formats with BlindMode.Chips, passes true as the first
        /// formatting argument in both branches and shows the all-in text for any positive bb_bet.
        /// </summary>
        public void RefreshBubbleChips(StraddleOption kind, long bb_bet, int bb_seat, long currUserBet)
        {
            ApplyActiveState(false);
            if (kind == StraddleOption.straddle)
            {
                this._allinGo.SetActive(false);
                this._straddleGo.SetActive(true);
                this._straddleText.text = NumberFormatting.FormatStackLabel(true, bb_seat, currUserBet, bb_bet, _straddleText, false, BlindMode.Chips);
                return;
            }
            this._allinGo.SetActive(true);
            this._straddleGo.SetActive(false);
            if (bb_bet > 0)
            {
                this._allinText.text = NumberFormatting.FormatStackLabel(true, bb_seat, currUserBet, bb_bet, _straddleText, false, BlindMode.Chips);
                this._allinText.gameObject.SetActive(true);
            }
            else
            {
                this._allinText.text = System.String.Empty;
                this._allinText.gameObject.SetActive(false);
            }
        }
    }
}

/*
 * Shows or hides a two-part trade arrow. Hiding deactivates the object. Showing mirrors the arrow
 * for its direction and tints both images from paired color tables indexed by kind, then activates
 * the object. ShowArrow uses index 0 for recv and 1 for send, while ShowArrow_TypeSendOutPlus
 * reverses that mapping, so recv gets the colors that send gets in ShowArrow.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;

    public class TradeArrow : MonoBehaviour
    {
        public enum ArrowDirection
        {
            left = 0,
            right = 1
        }

        public enum ArrowKind
        {
            recv = 0,
            send = 1
        }

        [SerializeField]
        private RectTransform _arrow_rect;

        [SerializeField]
        private Image _first_arrow_img;

        [SerializeField]
        private Image _second_arrow_img;

        /// <summary>
        /// In ShowArrow, entry 0 is the recv color and entry 1 the send color, and each index pairs
        /// with the same index in _second_line_arrow_colors.
        /// </summary>
        private Color32[] _first_line_arrow_colors = new Color32[]{
            new Color32(0xdd, 0xff, 0xa7, 0xff),
            new Color32(0xff, 0xb2, 0xb2, 0xff)
        };

        private Color32[] _second_line_arrow_colors = new Color32[]{
            new Color32(0xab, 0xf7, 0x34, 0xff),
            new Color32(0xf7, 0x34, 0x34, 0xff)
        };

        public void ShowArrow(bool show, ArrowDirection dir = ArrowDirection.left, ArrowKind type = ArrowKind.recv)
        {
            // When hidden, direction and colors are left untouched and only activation changes.
            if (!show)
            {
                gameObject.SetActive(false);
                return;
            }

            if(dir == ArrowDirection.left)
            {
                _arrow_rect.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                // A negative x scale mirrors the arrow horizontally, while left keeps the default
                // scale of 1.
                _arrow_rect.localScale = new Vector3(-1, 1, 1);
            }

            _first_arrow_img.color = _first_line_arrow_colors[type == ArrowKind.recv ? 0 : 1];
            _second_arrow_img.color = _second_line_arrow_colors[type == ArrowKind.recv ? 0 : 1];
            gameObject.SetActive(true);
        }


        public void ShowArrow_TypeSendOutPlus(bool show, ArrowDirection dir = ArrowDirection.left, ArrowKind type = ArrowKind.recv)
        {
            if (!show)
            {
                gameObject.SetActive(false);
                return;
            }

            if (dir == ArrowDirection.left)
            {
                _arrow_rect.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                _arrow_rect.localScale = new Vector3(-1, 1, 1);
            }

            _first_arrow_img.color = _first_line_arrow_colors[type == ArrowKind.recv ? 1 : 0];
            _second_arrow_img.color = _second_line_arrow_colors[type == ArrowKind.recv ? 1 : 0];
            gameObject.SetActive(true);
        }
    }
}

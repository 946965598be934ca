/*
 * Total pot label. It shows formatted text, can be cleared or toggled visible, and moves between
 * two inspector-set Y positions.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TotalPot : UIMonoBehaviour
    {
        [SerializeField] private Text _text = null;
        [SerializeField] private float _posYDefault;
        [SerializeField] private float _posYDoubleBoard;

        public void Clear()
        {
            _text.text = string.Empty;
        }

        public void Show()
        {
            SetActive(true);
        }

        public void SetText(ITextFormatter formatter)
        {
            _text.text = formatter.FormatText(_text, false, false);
        }

        public void UpdatePosition(bool isDoubleBoard)
        {
            // A double board uses _posYDoubleBoard; otherwise the label returns to _posYDefault.
            UiTextHelpers.SetAnchoredY(rectTransform, isDoubleBoard ? _posYDoubleBoard : _posYDefault);
        }

        public void Hide()
        {
            SetActive(false);
        }
    }
}

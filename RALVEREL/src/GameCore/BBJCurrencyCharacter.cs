/*
 * Sets the string, font size and anchored position of one child Text element, then forces an
 * immediate layout rebuild so that layouts depending on the text's size see the change in the same
 * frame. ApplyStyleAndText and SetText run identical steps.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJCurrencyCharacter : UIMonoBehaviour
    {
        [System.Serializable]
        public class Style
        {
            public Vector2 AnchoredPosition;
            public int FontSize;
        }

        [SerializeField]
        private Text _text;

        /// <summary>
        /// Fills _text with the first Text found on this object or its children; both apply methods
        /// use _text directly, so it must be assigned before they run.
        /// </summary>
        protected void Reset()
        {
            _text = GetComponentInChildren<Text>();
        }

        public void ApplyStyleAndText(BBJCurrencyCharacter.Style style, string value)
        {
            _text.rectTransform.anchoredPosition = style.AnchoredPosition;
            _text.fontSize = style.FontSize;
            _text.text = value;

            LayoutRebuilder.ForceRebuildLayoutImmediate(_text.rectTransform);
        }

        /// <summary>
        /// Applies the style to the currency character and sets its text.
        /// </summary>
        public void SetText(BBJCurrencyCharacter.Style style, string value)
        {
            _text.rectTransform.anchoredPosition = style.AnchoredPosition;
            _text.fontSize = style.FontSize;
            _text.text = value;
            
            LayoutRebuilder.ForceRebuildLayoutImmediate(_text.rectTransform);
        }
    }
}

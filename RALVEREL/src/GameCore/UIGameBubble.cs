/*
 * Shows one game label bubble. Each public method takes a table type, looks up the game label
 * sprite and the short variant label through PokerGameExtensions, and writes them to the two
 * serialized components. The methods keep no state of their own beyond these components, so they
 * can be called in any order and the last call decides what is shown.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Every setter below does the same thing: sets the game label sprite and the short variant
    /// label for one table type.
    /// </summary>
    public class UIGameBubble : UIMonoBehaviour, ISiNoSetter
    {
        /// <summary>
        /// Both components are assigned in the inspector, and every setter writes to them with no
        /// null check.
        /// </summary>
        [SerializeField]
        private Image _image;

        [SerializeField]
        private TextMeshProUGUI _text;
        
        public void SetBubbleContent(TableTypeId smallTyp)
        {
            // The sprite is written before the text, so if the sprite lookup throws, the text
            // keeps its previous label.
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        public void SetBubbleContentB(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        public void SetBubbleContentC(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }
        
        public void SetBubbleContentD(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        /// <summary>
        /// Part of the ISiNoSetter interface; behaves exactly like the SetBubbleContent methods.
        /// </summary>
        public void SetSiNo(TableTypeId smallTyp)
        {
            // Callers holding only an ISiNoSetter reference reach the bubble through this method.
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        public void SetBubbleContentE(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        public void SetBubbleContentF(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }

        public void SetBubbleContentG(TableTypeId smallTyp)
        {
            _image.sprite = PokerGameExtensions.GetGameLabelSprite(smallTyp);
            // A later call to any setter overwrites both values that an earlier call set.
            _text.text = PokerGameExtensions.GetVariantShortLabel(smallTyp);
        }
    }
}

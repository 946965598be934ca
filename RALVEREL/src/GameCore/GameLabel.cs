/*
 * Fills a label widget with a table type's name text and its sprite, both looked up through
 * PokerGameExtensions from a TableTypeId. Every public method writes the same two serialized
 * references, _text and _image, so whichever method ran last decides what is shown. The methods
 * differ only in the flag passed to GetTableTypeLabel: ShowCardFull, SetDisp and ShowCardFullAlt
 * pass true, and every other method passes false. No method checks the references for null, so
 * both must be assigned on the prefab before any call.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// Holds no state beyond the two component references, so its methods can be called in any
	/// order once those are wired.
	/// </summary>
	public class GameLabel : MonoBehaviour
	{
		//実際は fieldにしなくても、OnEnableで取得するだけで良いが、
		//既にあるprefabにComponentをAddするならこれで方が早い
		[SerializeField]
		private Image _image;
		[SerializeField]
		private TextMeshProUGUI _text;

        /// <summary>
        /// Passes true to the label lookup, unlike most methods below; the sprite lookup takes no
        /// flag, so every method picks the sprite the same way.
        /// </summary>
        public void ShowCardFull(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, true);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardShort(TableTypeId tableType)
        {
            // Gives the same sprite as ShowCardFull; only the flag handed to the label lookup
            // differs.
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
        public void ShowCardCompact(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardBrief(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
        public void ShowCardMini(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardTiny(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
        public void ShowCardFace(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardBack(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardRank(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        /// <summary>
        /// Has the same effect as ShowCardFull and ShowCardFullAlt: the true-flag label plus the
        /// type's sprite.
        /// </summary>
        public void SetDisp(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, true);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardSuit(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
        public void ShowCardColor(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardFullAlt(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, true);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
        
        public void ShowCardHidden(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        public void ShowCardReveal(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }

        /// <summary>
        /// Like the other false-flag methods, it sets text and sprite in one call, so both always
        /// come from the same tableType.
        /// </summary>
        public void ShowCardOutline(TableTypeId tableType)
        {
            _text.text = PokerGameExtensions.GetTableTypeLabel(tableType, false);
            _image.sprite = PokerGameExtensions.GetTableLabelSprite(tableType);
        }
    }
}
